/*
 * Reads an app's embedded files back as content library entries by exporting the app through a
 * certificate provider and walking the entries of the exported qvf package. The constructor only
 * stores the helpers it is given. GetContentLibraryEntries is a lazy iterator, so the export
 * happens only when enumeration starts, and the opened streams stay open until enumeration ends or
 * the enumerator is disposed. Dispose only records that it ran and releases nothing.
 */
using Qlik.Sense.Client;
using System;
using System.Collections.Generic;

namespace QopsModule.Helpers
{
    internal class QsContentLibraryHelper : IQsLibraryContentHelper
    {
        CertificateHelper _certificateHelper;
        QlikSenseHelper _qlikSenseHelper;
        IQopsHelper _qopsHelper;
        Logger _logger;

        public QsContentLibraryHelper(IQopsHelper qopsHelper, CertificateHelper certificateHelper, Logger logger)
        {
            _certificateHelper = certificateHelper;
            _qopsHelper = qopsHelper;
            // GetContentLibraryEntries reads this field, so the passed helper must be a
            // QlikSenseHelper; the as-cast leaves it null otherwise.
            _qlikSenseHelper = qopsHelper as QlikSenseHelper;
            _logger = logger;
        }

        public IEnumerable<QsContentLibraryEntry> GetContentLibraryEntries()
        {
            _logger.WriteInformation($"Load content library from app {_qlikSenseHelper.AppId}", API.QlikSenseHelperLoglevel);


            using (var cert = _qlikSenseHelper.GetCertificateProvider())
            using (var ht = _qlikSenseHelper.GetAppHash())
            using (var doc = cert.ExportApp(_qlikSenseHelper.AppId, true))
            using (var stm = doc.OpenDoc())
            using (var qvf = QlikSenseHelper.QvfReader.Create(stm))
            {
                // Static content is keyed by entry name, while library items also pass the file
                // name. Entries of any other type yield nothing and only log a warning.
                foreach (var fl in qvf.GetEntries())
                    if (fl.Type == QlikSenseHelper.QvfReader.FileTypes.StaticContent)
                        yield return QsContentLibraryEntry.CreateStaticContent(fl.Name, qvf.GetStaticContent(fl));
                    else if (fl.Type == QlikSenseHelper.QvfReader.FileTypes.ContentLibraryItem)
                        yield return QsContentLibraryEntry.CreateContentLibrary(fl.FileName, fl.Name, qvf.GetStaticContent(fl));
                    else
                        _logger.WriteWarning($"Type unknown {fl.Type} for {fl.Name}");
            }
        }
        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
