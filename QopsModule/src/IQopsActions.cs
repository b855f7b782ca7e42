/*
 * Declares the operations a Qops command can run: preparing and building documents, extensions and
 * data connections, moving changes through a git repository with clone, commit, push and pull, and
 * exporting, importing, reloading, publishing, releasing, removing and listing apps.
 * Implementations carry the calling cmdlet and its QopsConfig in two settable properties. Many of
 * the operations take a sort filter string alongside their filters.
 */
using System.Collections.Generic;
using System.Management.Automation;

namespace QopsModule
{
    public interface IQopsActions
    {
        /// <summary>
        /// The cmdlet and configuration are settable, so callers can assign them after
        /// construction.
        /// </summary>
        QopsCmdlet Cmdlet { get; set; }
        QopsConfig Config { get; set; }
        
        /// <summary>
        /// Data connections, documents and extensions each have a prepare and a build operation;
        /// both data connection forms and both extension forms take filters, a sort filter and a
        /// root directory.
        /// </summary>
        IEnumerable<ExtensionResult> BuildDataConnections(IEnumerable<ExtesionFilter> filters, string sortFilter, string rootDir);
        
        IEnumerable<QopsActionResult> BuildDocuments(bool includeBookmarks, bool allBookmarks, string RootDir, bool useLocalExtensions, string[] ReduceList, bool reload, bool useBuildDiffs, string[] Filter, bool skipCustomProperties, Dictionary<string, string> placeholders, bool inplace, bool publish = false, bool removeArtefacts = false, string sortFilters = null, string ownerToSet = null);

        IEnumerable<ExtensionResult> BuildExtensions(IEnumerable<ExtesionFilter> filters, string sortFilter, string rootDir, bool skipCustomProperties, bool publish);

        /// <summary>
        /// Returns an int rather than a result sequence, unlike Commit, Push and Pull.
        /// </summary>
        int CloneBranch(string folder, string gitUri, string localBranch, string remoteBranch);

        IEnumerable<QopsActionResult> Commit(string rootDir, string branch, string message, string[] filter, string[] reduce, string[] ignore, string sortFilter, bool noprepare = false);

        /// <summary>
        /// The folder-level git variants CommitFolder and PushFolder return nothing, whereas
        /// Commit, Push and Pull return result sequences.
        /// </summary>
        void CommitFolder(string folder, string branch, string message, string[] ignore);

        IEnumerable<QopsActionResult> ExportQVF(string folderPath, string[] Filter, bool noData, string sortFilters);

        IEnumerable<IQlikSenseBaseOutput> GetDataconnections(IEnumerable<QlikSensePrepareExtensionFilter> filters);

        IEnumerable<IQlikSenseBaseOutput> GetExtensions(IEnumerable<ExtesionFilter> filters);

        IEnumerable<QopsActionResult> ImportQVF(string[] filepathes, bool noData);

        IEnumerable<ExtensionResult> PrepareDataConnections(IEnumerable<QlikSensePrepareExtensionFilter> filters, string sortFilter, string rootDir);

        IEnumerable<QopsActionResult> PrepareDocuments(bool includeBookmarks, string rootDir, bool maintainExtensions, string[] reduce, bool allBookmarks, string[] filter, bool allSheets, bool allVariables, bool noData, bool skipCustomProperties, string sortFilters = null);

        IEnumerable<ExtensionResult> PrepareExtensions(IEnumerable<ExtesionFilter> filters, string sortFilter, string rootDir, bool skipCustomProperties);

        IEnumerable<QopsActionResult> PublishDocuments(string[] filters, string sortFilter, bool removeArtefacts = false);

        /// <summary>
        /// Pull takes a nobuild flag and Push takes a noprepare flag, each defaulting to false.
        /// </summary>
        IEnumerable<QopsActionResult> Pull(string RootDir, string Branch, string[] Filter, string[] ReduceList, string[] IgnoreList, string remoteBranch, string Url, Dictionary<string, string> placeholders, string sortfilter, bool nobuild = false);

        IEnumerable<QopsActionResult> Push(string RootDir, string Branch, string Message, string[] Filter, string[] ReduceList, string[] IgnoreList, string remoteBranch, string Url, string sortfilter, bool noprepare = false);

        void PushFolder(string Folder, string Branch, string Message, string[] IgnoreList, string GitUrl, string remote);

        /// <summary>
        /// There are two Release overloads: this one adds git branch, remote branch, URL, ignore
        /// list and a nopull flag, while the one below takes only the release inputs.
        /// </summary>
        IEnumerable<QopsActionResult> Release(string RootDir, string Branch, string[] Filter, bool skipCustomProperties, string[] ReduceList, string[] IgnoreList, string remoteBranch, string Url, string Target, Dictionary<string, string> placeholders, bool nopull, bool inplace, bool removeArtefacts = false, string sortFilter = null);

        IEnumerable<QopsActionResult> Release(string rootDir, string target, string[] reduceList, string[] filter, bool skipCustomProperties, Dictionary<string, string> placeholders, bool inplace, bool removeArtefacts = false, string sortFilter = null);

        /// <summary>
        /// Reload takes detached, wait, showLogs and tail flags alongside the service URL and
        /// placeholders.
        /// </summary>
        IEnumerable<QopsActionResult> Reload(string rootDir, string Name, string ServiceUrl, bool detached, Dictionary<string, string> placeholders, bool wait, bool showLogs, int tail, string sortFilters = null);

        IEnumerable<QopsActionResult> RemoveApps(string[] filters, string sortValue);

        /// <summary>
        /// Returns a concrete List of IAppInfo instead of an IEnumerable.
        /// </summary>
        List<Helpers.IAppInfo> ShowApps(string rootDir, string[] filter);
    }
}
