/*
 * Two library-content helpers with the same flow. The constructor snapshots the app's content
 * libraries. Enumeration then walks only app-specific libraries, lists each one's items and
 * fetches every item URL through the injected QRS or SaaS helper. Each yielded entry has Location
 * set to the library name and Name set to the item URL.
 */
using Qlik.Engine;
using System;
using System.Collections.Generic;
using System.IO;

namespace QopsModule.Helpers;

using System.Collections;
using System.Net.Http;

public class QsLibraryContentServerHelper : IDisposable, IQsLibraryContentHelper
{
    public QsLibraryContentServerHelper(IApp app, QrsHelper qrsHelper)
    {
        App = app;
        QrsHelper = qrsHelper;
        // The library list is read once here, so libraries added to the app later are not seen by
        // this instance.
        Libraries = app.GetContentLibraries().Items;
    }
    private IApp App { get; }
    private IEnumerable<ContentLibraryListItem> Libraries { get; }
    private QrsHelper QrsHelper { get; }

    /// <summary>
    /// Disposing the helper disposes the app it was given, so the caller must not use that app
    /// afterwards.
    /// </summary>
    public void Dispose()
    {
        App.Dispose();
    }

    /// <summary>
    /// Each enumeration queries the app again and opens new streams, which are not disposed here.
    /// </summary>
    public IEnumerable<QsContentLibraryEntry> GetContentLibraryEntries()
    {
        foreach (var library in Libraries)
        {
            if (library.AppSpecific)
            {
                var staticCont = App.GetLibraryContent(library.Name).Items;
                foreach (var cont in staticCont)
                {
                    Stream stream = QrsHelper.GetStaticContentFromUrl(cont.Url);
                    // An item whose stream is null is dropped without being reported.
                    if (stream != null)
                    {
                        yield return new QsContentLibraryEntry
                        {
                            Location = library.Name,
                            Name = cont.Url,
                            Content = stream
                        };
                    }
                }
            }
        }
    }
}
/// <summary>
/// Same flow as the class above, but content is fetched through the SaaS helper.
/// </summary>
public class QSaasLibraryContentServerHelper : IDisposable, IQsLibraryContentHelper
{
    public QSaasLibraryContentServerHelper(IApp app, QlikSaasHelper qSaasHelper)
    {
        App = app;
        QSaasHelper = qSaasHelper;
        Libraries = app.GetContentLibraries().Items;
    }
    private IApp App { get; }
    private IEnumerable<ContentLibraryListItem> Libraries { get; }
    private QlikSaasHelper QSaasHelper { get; }

    public void Dispose()
    {
        App.Dispose();
    }

    public IEnumerable<QsContentLibraryEntry> GetContentLibraryEntries()
    {
        foreach (var library in Libraries)
        {
            if (library.AppSpecific)
            {
                var staticCont = App.GetLibraryContent(library.Name).Items;
                foreach (var cont in staticCont)
                {
                    Stream stream = QSaasHelper.GetStaticContentFromUrl(cont.Url);
                    if (stream != null)
                    {
                        yield return new QsContentLibraryEntry
                        {
                            Location = library.Name,
                            Name = cont.Url,
                            Content = stream
                        };
                    }
                }
            }
        }
    }
}
