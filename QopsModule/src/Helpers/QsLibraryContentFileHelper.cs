/*
 * Supplies content-library entries from files. Each entry's Name and Location go to the injected
 * file adapter, and the stream it returns is stored on the entry before the entry is yielded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace QopsModule.Helpers;

/// <summary>
/// One library item: Location and Name identify it, and Content holds its data once loaded.
/// </summary>
public class QsContentLibraryEntry
{
    public Stream Content { get; set; }
    public string Location { get; set; }
    public string Name { get; set; }
}
public class QsLibraryContentFileHelper : IDisposable, IQsLibraryContentHelper
{
    public QsLibraryContentFileHelper(
        IEnumerable<QsContentLibraryEntry> libraryEntries,
        IFileAdapter fileAdapter)
    {
        LibraryEntries = libraryEntries;
        FileAdapter = fileAdapter;
    }
    private IFileAdapter FileAdapter { get; }
    private IEnumerable<QsContentLibraryEntry> LibraryEntries { get; }

    public void Dispose()
    {

    }

    /// <summary>
    /// Nothing loads until enumeration, and each enumeration reloads Content on the same entry
    /// objects. A null entry list yields nothing.
    /// </summary>
    public IEnumerable<QsContentLibraryEntry> GetContentLibraryEntries()
    {
        if (LibraryEntries == null)
            yield break;
        foreach (var contentLibraryEntry in LibraryEntries)
        {
            Console.WriteLine("Getting library content from file: {0}{1}",
                contentLibraryEntry.Location,
                contentLibraryEntry.Name);
            contentLibraryEntry.Content = FileAdapter.LoadQlikSenseLibraryContent(contentLibraryEntry.Name,
                contentLibraryEntry.Location);
            yield return contentLibraryEntry;
        }
    }
}
