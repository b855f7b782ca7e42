/*
 * Source of content library entries that declares Dispose itself rather than IDisposable, so a
 * using statement cannot take it.
 */
using System.Collections.Generic;

namespace QopsModule.Helpers
{
    public interface IQsLibraryContentHelper
    {
        void Dispose();

        IEnumerable<QsContentLibraryEntry> GetContentLibraryEntries();
    }
}
