/*
 * Library-content helper for SaaS apps; it stores the app but returns an empty sequence of
 * entries.
 */
using Qlik.Engine;
using System;
using System.Collections.Generic;

namespace QopsModule.Helpers;

public class QsLibraryContentSaasHelper : IDisposable, IQsLibraryContentHelper
{
    public Logger Logger;
    public QsLibraryContentSaasHelper(IApp app)
    {
        App = app;
    }
    public IApp App { get; }

    public void Dispose()
    {
    }

    public IEnumerable<QsContentLibraryEntry> GetContentLibraryEntries()
    {
        return Array.Empty<QsContentLibraryEntry>();
    }
}
