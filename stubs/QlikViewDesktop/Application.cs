// Stand-in for QlikView Desktop's automation object (ProgId QlikTech.QlikView), written from the
// module's callers (QlikViewActions, late-bound): the members they call, on documents in the
// stand-in's own plain-text .qvw format (see Document.cs). QlikView itself, its window and its
// script engine are not rebuilt.

using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace QlikView
{
    /// <summary>
    /// One QlikView instance. Its process id is that of a child process that it starts for itself
    /// and that ends on Quit (or with this process, when the child's input closes).
    /// </summary>
    [ProgId("QlikTech.QlikView")]
    public class Application
    {
        private readonly Process process;

        // Open documents, the active one last.
        private readonly List<Document> documents = new List<Document>();

        public Application()
        {
            process = Process.Start(new ProcessStartInfo("cat") { RedirectStandardInput = true, UseShellExecute = false });
        }

        public int GetProcessId()
        {
            return process.Id;
        }

        /// <summary>
        /// The active document, or null when none is open.
        /// </summary>
        public Document ActiveDocument()
        {
            return documents.LastOrDefault();
        }

        /// <summary>
        /// There are no dialogs to show.
        /// </summary>
        public void DisableDialogs(bool disable)
        {
        }

        /// <summary>
        /// There is no web view to show.
        /// </summary>
        public void DisableWebView(bool disable)
        {
        }

        /// <summary>
        /// Opens a document and makes it the active one; null when the file does not exist. The
        /// project folder beside it ("Sales-prj" for "Sales.qvw"), when it holds project files,
        /// gives the script and properties, as QlikView's project folders do.
        /// </summary>
        public Document OpenDocEx(string path, int openMode, bool readOnly)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            var document = new Document(this, path);
            documents.Add(document);
            return document;
        }

        /// <summary>
        /// No further document is served by this instance: it ends as on Quit.
        /// </summary>
        public void RevokeClassObjects()
        {
            Quit();
        }

        /// <summary>
        /// Closes every document without saving and ends the instance's process.
        /// </summary>
        public void Quit()
        {
            documents.Clear();
            if (!process.HasExited)
            {
                process.StandardInput.Close();
                process.WaitForExit();
            }
        }

        internal void Activate(Document document)
        {
            documents.Remove(document);
            documents.Add(document);
        }

        internal void Close(Document document)
        {
            documents.Remove(document);
        }
    }
}
