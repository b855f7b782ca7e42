/*
 * Defines the QOps PowerShell cmdlets as nested classes deriving from QopsCmdlet, with all work
 * done in ProcessRecord. Most commands follow one sequence: load the config with
 * Configurator.GetConfigOrConfigure and stop quietly if it is null, check the license key through
 * LicenseHelper, replace unset parameters with config values, and split semicolon-separated
 * strings into filter lists. The work is then handed to an actions object from QlikActionsFactory,
 * a QrsHelper repository connection or a QsFileAdapter over RootDir. BuildTags,
 * BuildCustomProperties, BuildDataConnections and BuildTasks read definitions from files and
 * create them on the server; PrepareTasks, PrepareCustomProperties and PrepareTags fetch them from
 * the server and save them to files. Results are usually stored in Output and written to the
 * pipeline, and most exceptions are caught and passed to ShowError rather than ending the
 * pipeline.
 */
using LicenseSpot.Framework;
using Newtonsoft.Json;
using QmsApi;
using QMS;
using Qlik.Engine;
using Qlik.Sense.Client;
using QopsModule.Helpers;
using QopsModule.Helpers.License;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;

namespace QopsModule
{
    public partial class QopsModuleCommands
    {
        public const string LICENSE_PRODUCT = "QOps";

        /// <summary>
        /// Activates one license slot for a given or stored key. It writes true on success and
        /// false on any failure, or with -Manual it writes the machine's hardware id instead.
        /// </summary>
        [Cmdlet("QOps", "Activate")]
        [OutputType(typeof(Object))]
        public class QopsActivate : QopsCmdlet
        {
            public QopsActivate()
            {
            }

            /// <summary>
            /// Key to activate. When omitted, the key stored through Configurator is used, so a
            /// plain call activates the saved license.
            /// </summary>
            [Parameter(Mandatory = false)]
            public string Value;

            /// <summary>
            /// Backing field for -Additional. It is passed unchanged to
            /// LicenseHelper.FindNextLicenseId to choose which slot comes next.
            /// </summary>
            private bool _additional;

            private bool _manual;

            [Parameter]
            public SwitchParameter Manual
            {
                // The getter casts the stored bool explicitly to SwitchParameter, and the setter
                // stores the switch through its implicit conversion to bool, so an omitted switch
                // reads as false. The other switch properties below use the same pattern.
                get { return (SwitchParameter)_manual; }
                set { _manual = value; }
            }

            [Parameter]
            public SwitchParameter Additional
            {
                get { return (SwitchParameter)_additional; }
                set { _additional = value; }
            }


            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void EndProcessing()
            { }

            protected override void ProcessRecord()
            {
                try
                {
                    // -Manual skips everything else. No config is loaded, no key is read and
                    // nothing is activated; only the value from CustomMachineProfile.GetHardwareId
                    // is written.
                    if (Manual == true)
                    {
                        WriteObject(CustomMachineProfile.GetHardwareId());
                        return;
                    }

                    // The result is not tested for null here, unlike most commands in this class,
                    // so activation continues whatever this returns.
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    var key = this.Value;

                    // Only a null Value falls back to the stored key. An explicitly passed empty
                    // string is used as it is.
                    if (key == null)
                    {
                        Logger.LogInformation("Reading license from config...");

                        key = Configurator.GetLicense();
                    }

                    try
                    {
                        Logger.LogInformation("License key: " + Hider.HideLicenseKey(key));
                        // Key is assigned before the slot lookup so that FindNextLicenseId and
                        // Activate below work against this key. A null key is stored as an empty
                        // string.
                        LicenseHelper.Key = key ?? "";

                        // A result of -1 means no slot is available. The cmdlet logs this and
                        // writes false without calling Activate. Any other id is handed straight
                        // to Activate.
                        var next_license_id = LicenseHelper.FindNextLicenseId(_additional);
                        if (next_license_id == -1)
                        {
                            Logger.LogInformation("Already activated maximum amount of parallel licenses");
                            WriteObject(false);
                            return;
                        }

                        LicenseHelper.Activate(next_license_id);
                    }
                    catch (Exception e)
                    {
                        // Lookup and activation failures are logged with the exception and
                        // answered with false instead of going to ShowError, so the caller always
                        // gets a boolean.
                        Logger.LogInformation("Didn`t managed to activate license:");
                        Logger.LogException(e);
                        WriteObject(false);
                        return;
                    }
                    // Reached only when FindNextLicenseId and Activate both returned without
                    // throwing.
                    Logger.LogInformation("License is activated");
                    WriteObject(true);
                }
                catch (Exception e)
                { ShowError(e); WriteObject(false); }
            }
        }

        /// <summary>
        /// Builds Qlik documents from the repository under RootDir through the actions object for
        /// the resolved mode. Switches and config defaults are folded into a single BuildDocuments
        /// call.
        /// </summary>
        [Cmdlet("QOps", "Build")]
        [OutputType(typeof(Object))]
        public class QopsBuild : QopsCmdlet
        {
            /// <summary>
            /// Backing fields for the switches below. Each stays false unless its switch is given.
            /// </summary>
            private bool _inplace;
            private bool _reload;
            private bool _skipCustomProperties;
            private bool _useLocalExtensions;
            private bool _useBuildDiffs;
            private bool _includeBookmarks;
            private bool _allbookmarks;

            public QopsBuild()
            {
            }
            /// <summary>
            /// Semicolon-separated document filter. When null, the config Filter is used.
            /// </summary>
            [Parameter]
            public string Filter;

            [Parameter]
            public SwitchParameter Inplace
            {
                get { return (SwitchParameter)_inplace; }
                set { _inplace = value; }
            }

            [Parameter]
            public SwitchParameter UseLocalExtensions
            {
                get { return (SwitchParameter)_useLocalExtensions; }
                set { _useLocalExtensions = value; }
            }

            [Parameter]
            public SwitchParameter UseBuildDiffs
            {
                get { return (SwitchParameter)_useBuildDiffs; }
                set { _useBuildDiffs = value; }
            }

            /// <summary>
            /// Passed unchanged to BuildDocuments as its last argument.
            /// </summary>
            [Parameter]
            public string SetOwner;

            /// <summary>
            /// Overrides the configured mode for this call only. The stored config is not changed.
            /// </summary>
            [Parameter(Mandatory = false)]
            public QopsMode? Mode;

            [Parameter]
            public SwitchParameter Reload
            {
                get { return (SwitchParameter)_reload; }
                set { _reload = value; }
            }

            /// <summary>
            /// Passed together with the config placeholders to ConvertHashtable. The result of that
            /// call is the placeholder argument of BuildDocuments.
            /// </summary>
            [Parameter]
            public Hashtable Placeholders;

            /// <summary>
            /// Semicolon-separated reduce list. When null, the config Reduce is used.
            /// </summary>
            [Parameter]
            public string Reduce;

            [Parameter]
            public SwitchParameter SkipCustomProperties
            {
                get { return (SwitchParameter)_skipCustomProperties; }
                set { _skipCustomProperties = value; }
            }

            [Parameter(Mandatory = false)]
            public string ServiceUrl;

            /// <summary>
            /// Sort key handed to BuildDocuments. The empty default is passed as it is.
            /// </summary>
            [Parameter]
            public string Sort { get; set; } = "";

            [Parameter]
            public SwitchParameter IncludeBookmarks
            {
                get { return (SwitchParameter)_includeBookmarks; }
                set { _includeBookmarks = value; }
            }

            [Parameter]
            public SwitchParameter AllBookmarks
            {
                get { return (SwitchParameter)_allbookmarks; }
                set { _allbookmarks = value; }
            }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void EndProcessing()
            {
                

            }

            protected override void ProcessRecord()
            {
                try
                {
                    // A null config ends the command with no output and no error.
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    // The license is checked before any work. A failing check throws, the outer
                    // catch reports it through ShowError, and nothing is built.
                    LicenseHelper.CheckLicense(Configurator.GetLicense() ?? "");

                    // Mode must be resolved before the factory call, because Mode.Value throws
                    // InvalidOperationException on a null nullable.
                    if (Mode == null)
                    {
                        Mode = localConfig.Mode;
                    }

                    // The factory receives the resolved mode, the config, this cmdlet and the
                    // Logger, and returns the actions object used for the build.
                    var actions = QlikActionsFactory.Create(Mode.Value, localConfig, this, Logger);

                    if (Reduce == null)
                    {
                        Reduce = localConfig.Reduce;
                    }

                    if (Filter == null)
                    {
                        Filter = localConfig.Filter;
                    }

                    // Reduce and Filter are resolved first, so the split sees either the parameter
                    // value or the config value.
                    var reduce = SplitBySemicolon(Reduce);

                    var filter = SplitBySemicolon(Filter);

                    // Bookmark inclusion and build diffs are on when either the switch or the
                    // config setting is on. For example, no -UseBuildDiffs together with config
                    // UseBuildDiffs true still enables diffs. AllBookmarks, Reload,
                    // SkipCustomProperties and Inplace come from the switches alone, and the two
                    // literal false arguments are fixed for this command.
                    var output = actions.BuildDocuments(_includeBookmarks | localConfig.IncludeBookmarks, _allbookmarks
                        , RootDir, _useLocalExtensions, reduce, _reload, _useBuildDiffs | localConfig.UseBuildDiffs
                        , filter, _skipCustomProperties, ConvertHashtable(localConfig.Placeholders, Placeholders), _inplace, false, false, Sort, SetOwner);

                    // An empty result writes a single null to the pipeline and leaves Output
                    // untouched.
                    if (IsEmptyList(output))
                    {
                        WriteObject(null);
                        return;
                    }
                    // Output keeps the result on the cmdlet in addition to writing it to the
                    // pipeline, so it is set only for a non-empty result.
                    Output = output;
                    WriteObject(output);
                }
                catch (System.Runtime.InteropServices.COMException e)
                {
                    // COM failures are logged with their HRESULT and full text instead of going to
                    // ShowError. This catch has to stay before catch (Exception), because C#
                    // rejects a more specific catch placed after a general one.
                    Logger.LogInformation("Error happened: " + e.ErrorCode);
                    Logger.LogInformation("" + e);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Creates custom properties on the QlikSense server from the definitions saved under
        /// RootDir. Only names that pass a filter are created, in Sort order.
        /// </summary>
        [Cmdlet("QOps", "BuildCustomProperties")]
        [OutputType(typeof(Object))]
        public class QopsBuildCustomProperties : QopsCmdlet
        {
            public QopsBuildCustomProperties()
            { }

            /// <summary>
            /// Defaults to "*", while the matching Prepare command defaults to an empty string.
            /// </summary>
            [Parameter]
            public string Filter { get; set; } = "*";

            [Parameter]
            public string Sort { get; set; } = "";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    // The key comes from Configurator.LicenseKey here, while Build uses
                    // GetLicense(). Both become an empty string when null.
                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    // Only QlikSense mode is accepted. The check reads the config mode, because
                    // this command has no Mode parameter.
                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Custom properties supported only in QlikSense mode");
                        return;
                    }

                    var filters = SplitBySemicolon(Filter);

                    // Select is lazy. ExtesionFilter.FromString runs again every time senseFilters
                    // is enumerated, which happens once per custom property inside the Any call
                    // below.
                    var senseFilters = filters.Select(x => ExtesionFilter.FromString(x));

                    var sense = new QlikSenseActions(this, localConfig, Logger);

                    // The engine connection is opened and disposed at once, with an empty body.
                    // Any exception it throws ends the command in the outer catch before the
                    // repository connection is made.
                    using (sense.ConnectProtected(false))
                    {
                    }
                    // The using block disposes the repository helper after creation, including on
                    // the early return for an empty filter result.
                    using (var qrs = new QrsHelper(Logger))
                    {
                        qrs.Connect(localConfig, this);

                        // Definitions are read from files under RootDir through a QsFileAdapter
                        // created with the config EOL. The false and null arguments are fixed for
                        // this use.
                        var customProperties = QsFileAdapter.Create(RootDir, Logger, localConfig.EOL, false, null).LoadCustomProperties();

                        // A property is kept when its Name passes the Name test of at least one
                        // filter. For example, "x;y" gives two filter objects, and a property
                        // passes if either one accepts its name.
                        var filteredCustomProperties = customProperties.Where(x => senseFilters.Any(f =>
                            x.Name.IsMatch(f.Name)));

                        if (IsEmptyList(filteredCustomProperties))
                        {
                            WriteObject(null);
                            return;
                        }

                        // The shared sort returns base-typed items, so the Select casts each one
                        // back to QrsCustomProperty before the create call.
                        var sorted = QlikSenseBaseOutputNoId.Sort(filteredCustomProperties, Sort, Logger);

                        var output = sorted.Select(x => (QrsCustomProperty)x);

                        // The sequence returned by CreateCustomProperties, not the input list,
                        // becomes Output and is written.
                        var result = qrs.CreateCustomProperties(output);
                        Output = result;
                        WriteObject(result);
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Creates tags on the QlikSense server from the tag files under RootDir, keeping those
        /// whose name passes one of the filters.
        /// </summary>
        [Cmdlet("QOps", "BuildTags")]
        [OutputType(typeof(Object))]
        public class QopsBuildTags : QopsCmdlet
        {
            public QopsBuildTags()
            { }

            /// <summary>
            /// Defaults to "*", while PrepareTags defaults to an empty string.
            /// </summary>
            [Parameter]
            public string Filter { get; set; } = "*";

            [Parameter]
            public string Sort { get; set; } = "";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Tags supported only in QlikSense mode");
                        return;
                    }

                    var filters = SplitBySemicolon(Filter);

                    var senseFilters = filters.Select(x => ExtesionFilter.FromString(x));

                    var sense = new QlikSenseActions(this, localConfig, Logger);

                    using (sense.ConnectProtected(false))
                    {
                    }
                    using (var qrs = new QrsHelper(Logger))
                    {
                        qrs.Connect(localConfig, this);

                        // Holds the tags loaded from the repository.
                        var tags = QsFileAdapter.Create(RootDir, Logger, localConfig.EOL, false, null).LoadTags();

                        // A tag passes when any filter accepts its Name. Ids are not compared on
                        // this path.
                        var filteredTags = tags.Where(x => senseFilters.Any(f =>
                            x.Name.IsMatch(f.Name)
                            ));

                        if (IsEmptyList(filteredTags))
                        {
                            WriteObject(null);
                            return;
                        }

                        // Unlike BuildCustomProperties, the Sort key is handed to CreateTags
                        // instead of being applied here.
                        var result = qrs.CreateTags(filteredTags, Sort);
                        Output = result;
                        WriteObject(result);
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Creates data connections on the QlikSense server from the definitions saved under
        /// RootDir, filtered by name.
        /// </summary>
        [Cmdlet("QOps", "BuildDataConnections")]
        [OutputType(typeof(Object))]
        public class QopsBuildDataConnections : QopsCmdlet
        {
            public QopsBuildDataConnections()
            { }

            [Parameter]
            public string Filter { get; set; } = "*";

            [Parameter]
            public string Sort { get; set; } = "";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Data connections supported only in QlikSense mode");
                        return;
                    }

                    var filters = SplitBySemicolon(Filter);

                    var senseFilters = filters.Select(x => ExtesionFilter.FromString(x));

                    var sense = new QlikSenseActions(this, localConfig, Logger);

                    using (sense.ConnectProtected(false))
                    {
                    }
                    using (var qrs = new QrsHelper(Logger))
                    {
                        qrs.Connect(localConfig, this);

                        // Definitions are read from files through QsFileAdapter, the same way
                        // BuildTags reads tags.
                        var dataConnections = QsFileAdapter.Create(RootDir, Logger, localConfig.EOL, false, null).LoadDataConnections();

                        // A connection passes when any filter accepts its Name.
                        var filteredDataconnections = dataConnections.Where(x => senseFilters.Any(f =>
                            x.Name.IsMatch(f.Name)));

                        if (IsEmptyList(filteredDataconnections))
                        {
                            WriteObject(null);
                            return;
                        }

                        // Sorting is left to CreateDataConnections, which receives the Sort key
                        // together with the filtered connections.
                        var result = qrs.CreateDataConnections(filteredDataconnections, Sort);
                        Output = result;
                        WriteObject(result);
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Builds extensions from RootDir through the actions object. ReleaseExtensions follows the
        /// same flow but passes true instead of false as the last argument.
        /// </summary>
        [Cmdlet("QOps", "BuildExtensions")]
        [OutputType(typeof(Object))]
        public class QopsBuildExtensions : QopsCmdlet
        {
            private bool _skipCustomProperties;

            public QopsBuildExtensions()
            { }

            [Parameter(Mandatory = false)]
            public string Filter;

            [Parameter]
            public string Sort { get; set; } = "";

            [Parameter]
            public SwitchParameter SkipCustomProperties
            {
                get { return (SwitchParameter)_skipCustomProperties; }
                set { _skipCustomProperties = value; }
            }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Extensions supported only in QlikSense mode");
                        return;
                    }

                    // A null Filter falls back to the config ExtensionsFilter, not the document
                    // Filter.
                    if (Filter == null)
                    {
                        Filter = localConfig.ExtensionsFilter;
                    }
                    var filters = SplitBySemicolon(Filter);

                    var senseFilters = filters.Select(x => ExtesionFilter.FromString(x));

                    // The config mode is used for the factory because there is no Mode parameter,
                    // and the check above has already confirmed it is QlikSense.
                    var actions = QlikActionsFactory.Create(localConfig.Mode, localConfig, this, Logger);

                    // The filters, Sort, RootDir and the skip flag go through unchanged; the
                    // trailing false is what separates this call from ReleaseExtensions.
                    var output = actions.BuildExtensions(senseFilters, Sort, RootDir, _skipCustomProperties, false);

                    if (IsEmptyList(output))
                    {
                        WriteObject(null);
                        return;
                    }
                    Output = output;
                    WriteObject(output);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Creates reload tasks on the QlikSense server from the task files under RootDir. A task
        /// must match a single filter on name, id and app id together.
        /// </summary>
        [Cmdlet("QOps", "BuildTasks")]
        [OutputType(typeof(Object))]
        public class QopsBuildReloadTasks : QopsCmdlet
        {
            public QopsBuildReloadTasks()
            { }

            [Parameter]
            public string Filter { get; set; } = "*";

            [Parameter]
            public string Sort { get; set; } = "";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Reload tasks supported only in QlikSense mode");
                        return;
                    }

                    var filters = SplitBySemicolon(Filter);

                    // Filters are parsed as reload task filters, which carry the Name, Id and
                    // AppId values compared below.
                    var senseFilters = filters.Select(x => QlikSenseReloadTasksFilter.FromString(x));

                    var sense = new QlikSenseActions(this, localConfig, Logger);

                    using (sense.ConnectProtected(false))
                    {
                    }
                    using (var qrs = new QrsHelper(Logger))
                    {
                        qrs.Connect(localConfig, this);

                        var reloadTasks = QsFileAdapter.Create(RootDir, Logger, localConfig.EOL, false, null).LoadReloadTasks();

                        // All three checks must pass for the same filter. For example, a task
                        // passes filter f only if f accepts its Name, its Id and its app.id;
                        // matching one field on f1 and another on f2 is not enough.
                        var filteredReloadTasks = reloadTasks.Where(x => senseFilters.Any(f =>
                            x.Name.IsMatch(f.Name) && x.Id.IsMatch(f.Id) && x.app.id.IsMatch(f.AppId)));

                        if (IsEmptyList(filteredReloadTasks))
                        {
                            WriteObject(null);
                            return;
                        }

                        // CreateReloadTasks receives the filtered tasks and the Sort key, and its
                        // result becomes Output.
                        var result = qrs.CreateReloadTasks(filteredReloadTasks, Sort);
                        Output = result;
                        WriteObject(result);
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Checks the stored license key and writes true when the check passes, false when it
        /// throws.
        /// </summary>
        [Cmdlet("QOps", "CheckLicense")]
        [OutputType(typeof(Object))]
        public class QopsCheckLicense : QopsCmdlet
        {
            public QopsCheckLicense()
            {
            }

            protected override void BeginProcessing()
            {
                try
                {
                    // Failures here are logged at debug level and rethrown, so they end the cmdlet
                    // as an error instead of producing a false result.
                    base.BeginProcessing();
                }
                catch (Exception e)
                {
                    Logger.LogDebug(e);
                    throw e;
                }
            }

            protected override void ProcessRecord()
            {
                try
                {
                    // A null stored key is passed as an empty string. Any exception from the check
                    // leads to the false branch below.
                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");
                }
                catch (Exception e)
                {
                    // On failure the message is logged as an error and false is written. The early
                    // return keeps the success message and true from following.
                    Logger.LogDebug(e);
                    Logger.LogError("There was an error");
                    Logger.LogError(e.Message);
                    WriteObject(false); return;
                }
                Logger.LogInformation("License is activated");
                WriteObject(true);
            }
        }

        /// <summary>
        /// Connects to a QlikSense or QlikSaaS server and asks the repository helper to clean
        /// sessions. Nothing is written to the pipeline.
        /// </summary>
        [Cmdlet("QOps", "CleanSessions")]
        [OutputType(typeof(Object))]
        public class QopsCleanSessions : QopsCmdlet
        {
            private bool reload;

            public QopsCleanSessions()
            { }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void EndProcessing()
            { }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.GetLicense() ?? "");

                    // Both QlikSense and QlikSaaS pass this check; every other mode stops here
                    // with a log line.
                    if (localConfig.Mode != QopsMode.QlikSense && localConfig.Mode != QopsMode.QlikSaaS)
                    {
                        Logger.LogInformation("Extensions supported only in QlikSense or QlikSaas mode");
                        return;
                    }

                    // The factory result is used as QlikSenseActions so that ConnectProtected can
                    // be called on it.
                    var action = QlikActionsFactory.Create(localConfig.Mode, localConfig, this, Logger) as QlikSenseActions;

                    // Unlike the other commands, the repository work runs inside the engine
                    // connection's using block, so that connection stays open until CleanSessions
                    // returns.
                    using (action.ConnectProtected(false))
                    {
                        var qrs = new QrsHelper(Logger);
                        qrs.Connect(localConfig, this);

                        qrs.CleanSessions();
                    }
                }
                catch (System.Runtime.InteropServices.COMException e)
                {
                    Logger.LogInformation("Error happened: " + e.ErrorCode);
                    Logger.LogInformation("" + e);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Commits the repository state to a branch with a message through the actions object.
        /// Filter, reduce and ignore lists fall back to config values when not given.
        /// </summary>
        [Cmdlet("QOps", "Commit")]
        [OutputType(typeof(Object))]
        public class QopsCommit : QopsCmdlet
        {
            private bool noprepare;

            public QopsCommit()
            {
            }

            /// <summary>
            /// Mandatory branch name. Tab completion is supplied by BranchArgumentCompleter.
            /// </summary>
            [Parameter(Mandatory = true)]
            [ArgumentCompleter(typeof(BranchArgumentCompleter))]
            public string Branch;

            [Parameter]
            public string Filter;

            [Parameter]
            public string Ignore;

            [Parameter(Mandatory = true)]
            public string Message;

            [Parameter(Mandatory = false)]
            public QopsMode? Mode;

            [Parameter]
            public string Reduce;

            [Parameter]
            public string Sort { get; set; } = "";

            [Parameter]
            public SwitchParameter NoPrepare
            {
                get { return (SwitchParameter)noprepare; }
                set { noprepare = value; }
            }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (Mode == null)
                    {
                        Mode = localConfig.Mode;
                    }

                    var actions = QlikActionsFactory.Create(Mode.Value, localConfig, this, Logger);

                    if (Reduce == null)
                    {
                        Reduce = localConfig.Reduce;
                    }

                    if (Filter == null)
                    {
                        Filter = localConfig.Filter;
                    }

                    // Ignore has its own config fallback here, which Build and Prepare do not
                    // read.
                    if (Ignore == null)
                    {
                        Ignore = localConfig.Ignore;
                    }

                    var reduce = SplitBySemicolon(Reduce);

                    var filter = SplitBySemicolon(Filter);

                    var ignore = SplitBySemicolon(Ignore);

                    // The branch, message, three lists, Sort and the no-prepare flag all go to
                    // Commit. Its result is stored and written even when empty, unlike Build,
                    // which writes null for an empty list.
                    var output = actions.Commit(RootDir, Branch, Message, filter, reduce, ignore, Sort, noprepare);

                    Output = output;

                    WriteObject(output);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Deactivates license slots for the stored key. Without -Additional it deactivates every
        /// slot from 1 up to the last one; with -Additional it deactivates only the last.
        /// </summary>
        [Cmdlet("QOps", "Deactivate")]
        [OutputType(typeof(Object))]
        public class QopsDeactivate : QopsCmdlet
        {
            private bool _additional;

            public QopsDeactivate()
            {
            }

            [Parameter]
            public SwitchParameter Additional
            {
                get { return (SwitchParameter)_additional; }
                set { _additional = value; }
            }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    // The returned config is not kept. Deactivation goes on whether or not it is
                    // null.
                    Configurator.GetConfigOrConfigure(false, false);

                    // Only the stored key is used; no parameter can supply another one.
                    var key = Configurator.LicenseKey ?? "";

                    try
                    {
                        Logger.LogInformation("License key: " + Hider.HideLicenseKey(key));
                        LicenseHelper.Key = key ?? "";

                        // FindLastLicenseId is called with true, and its result sets the upper
                        // bound of the loop or the single slot below.
                        var last_license_id = LicenseHelper.FindLastLicenseId(true);
                        // Without -Additional, slots are deactivated in ascending order: a last id
                        // of 3 gives Deactivate(1), Deactivate(2) and Deactivate(3), and a last id
                        // of 0 or below runs no iteration. With -Additional only Deactivate(last)
                        // runs.
                        if (!_additional)
                        {
                            for (int license_id = 1; license_id <= last_license_id; license_id++)
                            {
                                LicenseHelper.Deactivate(license_id);
                            }
                        }
                        else
                        {
                            LicenseHelper.Deactivate(last_license_id);
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure partway through the loop stops at that slot. Slots already
                        // deactivated stay deactivated, and the success message is skipped.
                        Logger.LogException(e);
                        return;
                    }
                    Logger.LogInformation("License is deactivated");
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Exports the QlikSense apps that match Filter as QVF files into Path, or into the current
        /// PowerShell location when no Path is given.
        /// </summary>
        [Cmdlet("QOps", "ExportQVF")]
        [OutputType(typeof(Object))]
        public class QopsExportQVF : QopsCmdlet
        {
            private bool _noData;

            public QopsExportQVF()
            {
            }

            /// <summary>
            /// Defaults to an empty string and has no config fallback, unlike the document
            /// commands.
            /// </summary>
            [Parameter]
            public string Filter { get; set; } = "";

            [Parameter]
            public SwitchParameter NoData
            {
                get { return (SwitchParameter)_noData; }
                set { _noData = value; }
            }

            [Parameter]
            public string Path { get; set; }

            [Parameter]
            public string Sort { get; set; } = "";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("QVF is supported only in QlikSense mode");
                        return;
                    }

                    var filter = SplitBySemicolon(Filter);

                    // The fallback is the PowerShell session's current file-system location, not
                    // the process working directory, so it follows Set-Location.
                    var path = Path ?? SessionState.Path.CurrentFileSystemLocation.Path;

                    var actions = QlikActionsFactory.Create(localConfig.Mode, localConfig, this, Logger);

                    // Export errors are logged and swallowed here, so they do not reach ShowError
                    // and nothing is written.
                    try
                    {
                        var output = actions.ExportQVF(path, filter, _noData, Sort);

                        if (IsEmptyList(output))
                        {
                            WriteObject(null);
                            return;
                        }
                        Output = output;
                        WriteObject(output);
                    }
                    catch (Exception e)
                    {
                        Logger.LogException(e);
                        return;
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Imports one or more QVF files into QlikSense. Path holds the file paths separated by
        /// semicolons.
        /// </summary>
        [Cmdlet("QOps", "ImportQVF")]
        [OutputType(typeof(Object))]
        public class QopsImportQVF : QopsCmdlet
        {
            private bool _noData;

            public QopsImportQVF()
            {
            }

            [Parameter]
            public string Path { get; set; } = "";

            [Parameter]
            public SwitchParameter NoData
            {
                get { return (SwitchParameter)_noData; }
                set { _noData = value; }
            }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("QVF supported only in QlikSense mode");
                        return;
                    }

                    // A null or empty Path is rejected with a log line before the factory is
                    // created.
                    if (String.IsNullOrEmpty(Path))
                    {
                        Logger.LogInformation("Please enter file path");
                        return;
                    }

                    // A plain Split keeps empty entries and does no trimming. For example,
                    // "a.qvf;;b.qvf" gives three items, the middle one empty.
                    var files = Path.Split(';');

                    var actions = QlikActionsFactory.Create(localConfig.Mode, localConfig, this, Logger);

                    try
                    {
                        // The result is stored and written even when empty. Import failures are
                        // logged by the inner catch and produce no output.
                        var output = actions.ImportQVF(files, _noData);
                        Output = output;
                        WriteObject(output);
                    }
                    catch (Exception e)
                    {
                        Logger.LogException(e);
                        return;
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Lists the apps that match the filters through the actions object, then writes them
        /// sorted as the app info type that fits the mode.
        /// </summary>
        [Cmdlet("QOps", "Apps")]
        [OutputType(typeof(Object))]
        public class QopsGetApps : QopsCmdlet
        {
            public QopsGetApps()
            {
            }

            [Parameter(Mandatory = false)]
            public string Filter;

            [Parameter(Mandatory = false)]
            public QopsMode? Mode;

            [Parameter]
            public string Sort { get; set; } = "";

            /// <summary>
            /// Static, so any value stored here lasts for the whole session instead of a single
            /// invocation.
            /// </summary>
            public static string SavedApps { get; set; }

            public static int SavedAppsCount { get; internal set; }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    string key = Configurator.LicenseKey ?? "";
                    LicenseHelper.CheckLicense(Configurator.LicenseKey);

                    if (Mode == null)
                    {
                        Mode = localConfig.Mode;
                    }

                    if (Filter == null)
                    {
                        Filter = localConfig.Filter;
                    }

                    var actions = QlikActionsFactory.Create(Mode.Value, localConfig, this, Logger);

                    var filter = SplitBySemicolon(Filter);

                    List<IAppInfo> apps;
                    // ShowApps failures are logged and leave apps null instead of ending the
                    // command here.
                    try
                    {
                        apps = actions.ShowApps(RootDir, filter);
                    }
                    catch (Exception e)
                    {
                        Logger.LogException(e);
                        apps = null;
                    }

                    // The resolved mode decides the cast. QlikSense and QlikSaaS items become
                    // SenseAppInfo, every other mode ViewAppInfo, and each type applies its own
                    // Sort.
                    if (Mode == QopsMode.QlikSense || Mode == QopsMode.QlikSaaS)
                    {
                        var result = SenseAppInfo.Sort(apps.Select(x => (SenseAppInfo)x), Sort);
                        WriteObject(result);
                    }
                    else
                    {
                        var result = ViewAppInfo.Sort(apps.Select(x => (ViewAppInfo)x), Sort);
                        WriteObject(result);
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Logs the module version and can switch auto-update on or off through a marker file.
        /// </summary>
        [Cmdlet("QOps", "Version")]
        [OutputType(typeof(Object))]
        public class QopsGetVersion : QopsCmdlet
        {
            private bool autoUpdate;
            private bool noAutoUpdate;

            [Parameter(Mandatory = false)]
            public QopsMode? Mode;

            [Parameter]
            public SwitchParameter AutoUpdate
            {
                get { return (SwitchParameter)autoUpdate; }
                set { autoUpdate = value; }
            }

            [Parameter]
            public SwitchParameter NoAutoUpdate
            {
                get { return (SwitchParameter)noAutoUpdate; }
                set { noAutoUpdate = value; }
            }


            protected override void ProcessRecord()
            {
                try
                {
                    // The marker location is built from the user profile folder with the Cd
                    // helper. The folder itself is not created here.
                    var configLocation = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile).Cd("qopsconfig");
                    // Giving both switches returns at once: nothing changes and no version is
                    // logged.
                    if (autoUpdate && noAutoUpdate)
                    {
                        return;
                    }
                    // Enabling auto-update deletes the .noautoupdate marker. File.Delete does not
                    // throw when the file is already absent.
                    if (autoUpdate)
                    {
                        File.Delete(configLocation.Cd(".noautoupdate"));

                        Logger.LogInformation("Auto-update enabled");
                    }
                    if (noAutoUpdate)
                    {
                        // Disabling auto-update writes the marker as an empty file, overwriting
                        // any existing one.
                        File.WriteAllText(configLocation.Cd(".noautoupdate"), "");
                        Logger.LogInformation("Auto-update disabled");
                    }

                    // The version is logged in every case except the both-switches return or an
                    // exception.
                    Logger.LogInformation(QopsVersion.Version());
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Passes the local and remote branch names, message, optional URL and the resolved filter,
        /// reduce and ignore lists to the Push method of the actions object.
        /// </summary>
        [Cmdlet("QOps", "Push")]
        [OutputType(typeof(Object))]
        public class QopsPush : QopsCmdlet
        {
            private bool noprepare;

            public QopsPush()
            { }

            [Parameter]
            public string Filter;

            [Parameter]
            public string Ignore;

            [Parameter(Mandatory = true)]
            [ArgumentCompleter(typeof(BranchArgumentCompleter))]
            public string LocalBranch;

            [Parameter(Mandatory = true)]
            public string Message;

            [Parameter(Mandatory = false)]
            public QopsMode? Mode;

            [Parameter]
            public string Reduce;

            [Parameter]
            public string Sort { get; set; } = "";

            [Parameter(Mandatory = true)]
            [ArgumentCompleter(typeof(BranchArgumentCompleter))]
            public string RemoteBranch;

            /// <summary>
            /// Optional. Passed to Push as given, including null.
            /// </summary>
            [Parameter]
            public string URL;

            [Parameter]
            public SwitchParameter NoPrepare
            {
                get { return (SwitchParameter)noprepare; }
                set { noprepare = value; }
            }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (Mode == null)
                    {
                        Mode = localConfig.Mode;
                    }

                    var actions = QlikActionsFactory.Create(Mode.Value, localConfig, this, Logger);

                    if (Reduce == null)
                    {
                        Reduce = localConfig.Reduce;
                    }

                    if (Filter == null)
                    {
                        Filter = localConfig.Filter;
                    }

                    if (Ignore == null)
                    {
                        Ignore = localConfig.Ignore;
                    }

                    var reduce = SplitBySemicolon(Reduce);

                    var filter = SplitBySemicolon(Filter);

                    var ignore = SplitBySemicolon(Ignore);

                    // The result is stored and written even when empty, the same as in Commit.
                    var output = actions.Push(RootDir, LocalBranch, Message, filter, reduce, ignore, RemoteBranch, URL, Sort, noprepare);

                    Output = output;

                    WriteObject(output);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Runs a release through the actions object and writes its results. No pull happens when
        /// either branch name is missing or -NoPull is set.
        /// </summary>
        [Cmdlet("QOps", "Release")]
        [OutputType(typeof(Object))]
        public class QopsRelease : QopsCmdlet
        {
            private bool inplace;
            private bool nopull;
            private bool removeArtefacts;

            private bool _skipCustomProperties;

            public QopsRelease()
            {
            }

            [Parameter]
            public string Filter;

            [Parameter]
            [PowershellParams(PropertyName = "FinalPath")]
            public string FinalPath;

            [Parameter]
            public string Ignore;

            [Parameter]
            [ArgumentCompleter(typeof(BranchArgumentCompleter))]
            [PowershellParams(PropertyName = "LocalBranch")]
            public string LocalBranch;

            [Parameter(Mandatory = false)]
            public QopsMode? Mode;

            [Parameter]
            public string Reduce;

            [Parameter]
            public string Sort { get; set; } = "";

            [Parameter]
            [ArgumentCompleter(typeof(BranchArgumentCompleter))]
            [PowershellParams(PropertyName = "RemoteBranch")]
            public string RemoteBranch;

            [Parameter]
            public SwitchParameter Inplace
            {
                get { return (SwitchParameter)inplace; }
                set { inplace = value; }
            }

            [Parameter]
            public SwitchParameter NoPull
            {
                get { return (SwitchParameter)nopull; }
                set { nopull = value; }
            }

            [Parameter]
            public SwitchParameter RemoveArtefacts
            {
                get { return (SwitchParameter)removeArtefacts; }
                set { removeArtefacts = value; }
            }

            [Parameter]
            public Hashtable Placeholders;

            [Parameter]
            public SwitchParameter SkipCustomProperties
            {
                get { return (SwitchParameter)_skipCustomProperties; }
                set { _skipCustomProperties = value; }
            }

            [Parameter(Mandatory = false)]
            public string URL;

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (Mode == null)
                    {
                        Mode = localConfig.Mode;
                    }

                    var actions = QlikActionsFactory.Create(Mode.Value, localConfig, this, Logger);

                    if (Reduce == null)
                    {
                        Reduce = localConfig.Reduce;
                    }

                    if (Filter == null)
                    {
                        Filter = localConfig.Filter;
                    }

                    if (Ignore == null)
                    {
                        Ignore = localConfig.Ignore;
                    }

                    // A pull needs both branch names. If either RemoteBranch or LocalBranch is
                    // null or empty, nopull is forced on; for example, giving only -LocalBranch
                    // main means no pull.
                    if (string.IsNullOrEmpty(RemoteBranch) || string.IsNullOrEmpty(LocalBranch))
                    {
                        nopull = true;
                    }

                    // Plain String.Split is used here, not SplitBySemicolon. Empty parts are kept,
                    // so "" gives one empty entry and "a;;b" gives three entries.
                    var reduce = Reduce.Split(new char[] { ';' });

                    var filter = Filter.Split(new char[] { ';' });

                    var ignore = Ignore.Split(new char[] { ';' });

                    // Double quotes are removed anywhere in FinalPath, so "\"C:\\out dir\""
                    // becomes C:\out dir. A null FinalPath stays null through ?..
                    FinalPath = FinalPath?.Replace("\"","");

                    // RemoveArtefacts is passed as the SwitchParameter property and converted to
                    // bool implicitly. The last argument is always null for this command.
                    var output = actions.Release(RootDir, LocalBranch, filter, _skipCustomProperties, reduce, ignore, RemoteBranch, URL, FinalPath, ConvertHashtable(localConfig.Placeholders, Placeholders),
                        nopull, inplace, RemoveArtefacts, null);

                    if (IsEmptyList(output))
                    {
                        WriteObject(null);
                        return;
                    }
                    Output = output;
                    WriteObject(output);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Prepares documents from the server into RootDir through the actions object. The switches
        /// below are passed straight to PrepareDocuments.
        /// </summary>
        [Cmdlet("QOps", "Prepare")]
        [OutputType(typeof(Object))]
        public class QopsPrepare : QopsCmdlet
        {
            private bool _allSheets;
            private bool _allVariables;
            private bool _noData;
            private bool _skipCustomProperties;
            private bool _maintainExtensions;
            private bool _allbookmarks;
            private bool _includeBookmarks;

            public QopsPrepare()
            {
            }

            [Parameter(Mandatory = false)]
            public string Filter;

            [Parameter(Mandatory = false)]
            public QopsMode? Mode;

            [Parameter(Mandatory = false)]
            public string Reduce;

            [Parameter]
            public string Sort { get; set; } = "";

            [Parameter]
            public SwitchParameter AllSheets
            {
                get { return (SwitchParameter)_allSheets; }
                set { _allSheets = value; }
            }

            [Parameter]
            public SwitchParameter AllBookmarks
            {
                get { return (SwitchParameter)_allbookmarks; }
                set { _allbookmarks = value; }
            }

            [Parameter]
            public SwitchParameter AllVariables
            {
                get { return (SwitchParameter)_allVariables; }
                set { _allVariables = value; }
            }

            [Parameter]
            public SwitchParameter MaintainExtensions
            {
                get { return (SwitchParameter)_maintainExtensions; }
                set { _maintainExtensions = value; }
            }

            [Parameter]
            public SwitchParameter NoData
            {
                get { return (SwitchParameter)_noData; }
                set { _noData = value; }
            }

            [Parameter]
            public SwitchParameter SkipCustomProperties
            {
                get { return (SwitchParameter)_skipCustomProperties; }
                set { _skipCustomProperties = value; }
            }

            [Parameter]
            public SwitchParameter IncludeBookmarks
            {
                get { return (SwitchParameter)_includeBookmarks; }
                set { _includeBookmarks = value; }
            }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void EndProcessing()
            { }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (Mode == null)
                    {
                        Mode = localConfig.Mode;
                    }

                    var actions = QlikActionsFactory.Create(Mode.Value, localConfig, this, Logger);

                    if (Reduce == null)
                    {
                        Reduce = localConfig.Reduce;
                    }

                    if (Filter == null)
                    {
                        Filter = localConfig.Filter;
                    }

                    var reduce = SplitBySemicolon(Reduce);

                    var filter = SplitBySemicolon(Filter);

                    // Bookmarks are included when either the switch or the config setting asks for
                    // them, using short-circuit ||. Every other flag comes only from the switches.
                    var output = actions.PrepareDocuments(_includeBookmarks || localConfig.IncludeBookmarks, RootDir, _maintainExtensions, reduce, _allbookmarks, filter, _allSheets, _allVariables, _noData, _skipCustomProperties, Sort);
                    if (IsEmptyList(output))
                    {
                        WriteObject(null);
                        return;
                    }

                    Output = output;

                    WriteObject(output);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Saves the QlikSense extensions that match the extension filters into RootDir through the
        /// actions object.
        /// </summary>
        [Cmdlet("QOps", "PrepareExtensions")]
        [OutputType(typeof(Object))]
        public class QopsPrepareExtensions : QopsCmdlet
        {
            private bool _skipCustomProperties;

            public QopsPrepareExtensions()
            { }

            [Parameter(Mandatory = false)]
            public string Filter;

            [Parameter]
            public string Sort { get; set; } = "";

            [Parameter]
            public SwitchParameter SkipCustomProperties
            {
                get { return (SwitchParameter)_skipCustomProperties; }
                set { _skipCustomProperties = value; }
            }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Extension supported only in QlikSense mode");
                        return;
                    }

                    if (Filter == null)
                    {
                        // With no -Filter, the config ExtensionsFilter applies, as in
                        // BuildExtensions.
                        Filter = localConfig.ExtensionsFilter;
                    }

                    var filters = SplitBySemicolon(Filter);

                    var senseFilters = filters.Select(x => ExtesionFilter.FromString(x));

                    var actions = QlikActionsFactory.Create(localConfig.Mode, localConfig, this, Logger);

                    var output = actions.PrepareExtensions(senseFilters, Sort, RootDir, _skipCustomProperties);

                    if (IsEmptyList(output))
                    {
                        WriteObject(null);
                        return;
                    }
                    Output = output;
                    WriteObject(output);

                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Fetches all reload tasks from the repository, keeps those matching a filter on id, name
        /// and app id, sorts them and saves them as files under RootDir.
        /// </summary>
        [Cmdlet("QOps", "PrepareTasks")]
        [OutputType(typeof(Object))]
        public class QopsPrepareReloadTasks : QopsCmdlet
        {
            public QopsPrepareReloadTasks()
            { }

            /// <summary>
            /// Defaults to an empty string, while BuildTasks defaults to "*".
            /// </summary>
            [Parameter]
            public string Filter { get; set; } = "";

            [Parameter]
            public string Sort { get; set; } = "";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Tasks supported only in QlikSense mode");
                        return;
                    }

                    var filters = SplitBySemicolon(Filter);

                    var senseFilters = filters.Select(x => QlikSenseReloadTasksFilter.FromString(x));

                    var sense = new QlikSenseActions(this, localConfig, Logger);

                    using (sense.ConnectProtected(false))
                    {
                    }
                    using (var qrs = new QrsHelper(Logger))
                    {
                        qrs.Connect(localConfig, this);

                        // Tasks come from the server here, the reverse direction of BuildTasks,
                        // which reads them from files.
                        var reloadTasks = qrs.GetReloadTasksFull();

                        // As in BuildTasks, one filter must accept the Id, Name and app.id of the
                        // same task.
                        var filteredReloadTasks = reloadTasks.Where(x => senseFilters.Any(f =>
                            x.Id.IsMatch(f.Id) && x.Name.IsMatch(f.Name) && x.app.id.IsMatch(f.AppId)));

                        if (IsEmptyList(filteredReloadTasks))
                        {
                            WriteObject(null);
                            return;
                        }

                        var sorted = QlikSenseBaseOutputNoId.Sort(filteredReloadTasks, Sort, Logger);

                        var output = sorted.Select(x => (QrsReloadTaskFull)x);

                        // The save uses the HookHelper in scope and the config host. Its result,
                        // not the task list, becomes Output.
                        var result = QsFileAdapter.Create(RootDir, Logger, localConfig.EOL, false, null).SaveReloadTasks(output, HookHelper, localConfig.GetHost());

                        Output = result;
                        WriteObject(result);
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Fetches custom properties from the repository, keeps those whose id and name match the
        /// same filter, and saves them under RootDir.
        /// </summary>
        [Cmdlet("QOps", "PrepareCustomProperties")]
        [OutputType(typeof(Object))]
        public class QopsPrepareCustomProperties : QopsCmdlet
        {
            public QopsPrepareCustomProperties()
            { }

            [Parameter]
            public string Filter { get; set; } = "";

            [Parameter]
            public string Sort { get; set; } = "";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Custom properties supported only in QlikSense mode");
                        return;
                    }

                    var filters = SplitBySemicolon(Filter);

                    // Filters are parsed as QlikSensePrepareExtensionFilter, which supplies both
                    // the Id and the Name compared below.
                    var senseFilters = filters.Select(x => QlikSensePrepareExtensionFilter.FromString(x));

                    var sense = new QlikSenseActions(this, localConfig, Logger);

                    using (sense.ConnectProtected(false))
                    {
                    }
                    using (var qrs = new QrsHelper(Logger))
                    {
                        qrs.Connect(localConfig, this);

                        // Properties are read from the repository, the reverse direction of
                        // BuildCustomProperties.
                        var customProperties = qrs.GetCustomProperties();

                        var filteredCustomProperties = customProperties.Where(x => senseFilters.Any(f =>
                            x.Id.IsMatch(f.Id) && x.Name.IsMatch(f.Name)));

                        if (IsEmptyList(filteredCustomProperties))
                        {
                            WriteObject(null);
                            return;
                        }

                        var sorted = QlikSenseBaseOutputNoId.Sort(filteredCustomProperties, Sort, Logger);

                        var output = sorted.Select(x => (QrsCustomProperty)x);

                        // The sorted properties are saved under RootDir with the HookHelper in
                        // scope, and the save result is written.
                        var result = QsFileAdapter.Create(RootDir, Logger, localConfig.EOL, false, null).SaveCustomProperties(output, HookHelper);

                        Output = result;
                        WriteObject(result);
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Fetches tags from the repository, keeps those whose id and name match the same filter,
        /// sorts them and saves them under RootDir.
        /// </summary>
        [Cmdlet("QOps", "PrepareTags")]
        [OutputType(typeof(Object))]
        public class QopsPrepareTags : QopsCmdlet
        {
            public QopsPrepareTags()
            { }

            [Parameter]
            public string Filter { get; set; } = "";

            [Parameter]
            public string Sort { get; set; } = "";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Tags supported only in QlikSense");
                        return;
                    }

                    var filters = SplitBySemicolon(Filter);

                    // The same filter type as PrepareCustomProperties, so tags are matched on both
                    // Id and Name.
                    var senseFilters = filters.Select(x => QlikSensePrepareExtensionFilter.FromString(x));

                    var sense = new QlikSenseActions(this, localConfig, Logger);

                    using (sense.ConnectProtected(false))
                    {
                    }
                    using (var qrs = new QrsHelper(Logger))
                    {
                        qrs.Connect(localConfig, this);

                        // Tag data comes from the repository, the reverse direction of BuildTags.
                        var tags = qrs.GetTagsInfo();

                        var filteredTags = tags.Where(x => senseFilters.Any(f =>
                            x.Id.IsMatch(f.Id) && x.Name.IsMatch(f.Name)
                            ));

                        if (IsEmptyList(filteredTags))
                        {
                            WriteObject(null);
                            return;
                        }

                        var sorted = QlikSenseBaseOutputNoId.Sort(filteredTags, Sort, Logger);

                        var output = sorted.Select(x => (QlikSenseTag)x);

                        // The cast items are saved as tag files, and the result returned by
                        // SaveTagsFull becomes Output.
                        var result = QsFileAdapter.Create(RootDir, Logger, localConfig.EOL, false, null).SaveTagsFull(output, HookHelper);
                        Output = result;
                        WriteObject(result);
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Saves the QlikSense data connections that match the filters into RootDir through the
        /// actions object, instead of through a direct repository connection.
        /// </summary>
        [Cmdlet("QOps", "PrepareDataConnections")]
        [OutputType(typeof(Object))]
        public class QopsPrepareDataConnections : QopsCmdlet
        {
            public QopsPrepareDataConnections()
            { }

            [Parameter]
            public string Filter { get; set; } = "";

            [Parameter]
            public string Sort { get; set; } = "";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Data Connections supported only in QlikSense mode");
                        return;
                    }

                    var filters = SplitBySemicolon(Filter);

                    var senseFilters = filters.Select(x => QlikSensePrepareExtensionFilter.FromString(x));

                    var actions = QlikActionsFactory.Create(localConfig.Mode, localConfig, this, Logger);

                    // Parsed filters, Sort and RootDir go to the actions object, which performs
                    // both the fetch and the save.
                    var output = actions.PrepareDataConnections(senseFilters, Sort, RootDir);

                    if (IsEmptyList(output))
                    {
                        WriteObject(null);
                        return;
                    }
                    Output = output;
                    WriteObject(output);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Publishes matching documents on QlikSense or QlikSaaS through the actions object,
        /// optionally removing artefacts afterwards.
        /// </summary>
        [Cmdlet("QOps", "Publish")]
        [OutputType(typeof(Object))]
        public class QopsPublish : QopsCmdlet
        {
            private bool _removeArtefacts;

            public QopsPublish()
            {
            }

            [Parameter(Mandatory = false)]
            public QopsMode? Mode;

            [Parameter]
            public string Filter { get; set; } = "";

            [Parameter]
            public string Source { get; set; } = "";

            [Parameter]
            public string Destination { get; set; } = "";

            [Parameter]
            public string Sort { get; set; } = "";

            [Parameter]
            public SwitchParameter RemoveArtefacts
            {
                get { return (SwitchParameter)_removeArtefacts; }
                set { _removeArtefacts = value; }
            }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void EndProcessing()
            { }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.GetLicense() ?? "");

                    // The mode check reads the config, so -Mode can change the actions type only
                    // once the config mode has passed as QlikSense or QlikSaaS.
                    if (localConfig.Mode != QopsMode.QlikSense && localConfig.Mode != QopsMode.QlikSaaS)
                    {
                        Logger.LogInformation("Publishing supported only in QlikSense mode");
                        return;
                    }

                    if (Mode == null)
                    {
                        Mode = localConfig.Mode;
                    }

                    var filter = SplitBySemicolon(Filter);

                    var actions = QlikActionsFactory.Create(Mode.Value, localConfig, this, Logger);
                    // PublishDocuments receives the split filter, the Sort key and the
                    // RemoveArtefacts flag.
                    var output = actions.PublishDocuments(filter, Sort, _removeArtefacts);

                    if (IsEmptyList(output))
                    {
                        WriteObject(null);
                        return;
                    }
                    Output = output;

                    WriteObject(output);
                }
                catch (Exception e)
                {
                    ShowError(e);
                }
            }
        }

        /// <summary>
        /// Pulls a remote branch into a local branch through the actions object, with placeholders
        /// and a no-build flag passed along.
        /// </summary>
        [Cmdlet("QOps", "Pull")]
        [OutputType(typeof(Object))]
        public class QopsPull : QopsCmdlet
        {
            private bool nobuild;

            public QopsPull()
            {
            }

            [Parameter]
            public string Filter;

            [Parameter(Mandatory = true)]
            [ArgumentCompleter(typeof(BranchArgumentCompleter))]
            public string LocalBranch;

            [Parameter(Mandatory = false)]
            public QopsMode? Mode;

            [Parameter]
            public string Reduce;

            [Parameter]
            public string Sort { get; set; } = "";

            [Parameter(Mandatory = true)]
            [ArgumentCompleter(typeof(BranchArgumentCompleter))]
            public string RemoteBranch;

            [Parameter]
            public SwitchParameter NoBuild
            {
                get { return (SwitchParameter)nobuild; }
                set { nobuild = value; }
            }

            [Parameter(Mandatory = false)]
            public string URL;

            [Parameter]
            public Hashtable Placeholders;

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (Mode == null)
                    {
                        Mode = localConfig.Mode;
                    }

                    var actions = QlikActionsFactory.Create(Mode.Value, localConfig, this, Logger);

                    if (Reduce == null)
                    {
                        Reduce = localConfig.Reduce;
                    }

                    if (Filter == null)
                    {
                        Filter = localConfig.Filter;
                    }

                    var reduce = SplitBySemicolon(Reduce);

                    var filter = SplitBySemicolon(Filter);

                    // The ignore list is always an empty array for Pull. Placeholders are the
                    // result of ConvertHashtable over the config set and the parameter.
                    var output = actions.Pull(RootDir, LocalBranch, filter, reduce, new string[] { }, RemoteBranch, URL, 
                        ConvertHashtable(localConfig.Placeholders, Placeholders), Sort, nobuild);
                    Output = output;

                    WriteObject(output);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Reloads the apps that match Filter, or with -Status reports task status from the
        /// repository. Results are converted to ReloadResult and written.
        /// </summary>
        [Cmdlet("QOps", "Reload")]
        [OutputType(typeof(Object))]
        public class QopsReload : QopsCmdlet
        {
            private bool _attached;
            private bool _detached;
            private bool _status;
            private bool _wait;

            public QopsReload()
            { }

            [Parameter(Mandatory = true)]
            public string Filter;

            [Parameter]
            public string Sort { get; set; } = "";

            [Parameter]
            public SwitchParameter Attached
            {
                get { return (SwitchParameter)_attached; }
                set { _attached = value; }
            }

            [Parameter]
            public SwitchParameter Detached
            {
                get { return (SwitchParameter)_detached; }
                set { _detached = value; }
            }

            /// <summary>
            /// Number of log lines to print. Any non-zero value, negative included, turns log
            /// printing on.
            /// </summary>
            [Parameter]
            public int ShowLogs { get; set; }

            [Parameter]
            public SwitchParameter Status
            {
                get { return (SwitchParameter)_status; }
                set { _status = value; }
            }

            [Parameter]
            public SwitchParameter Wait
            {
                get { return (SwitchParameter)_wait; }
                set { _wait = value; }
            }

            [Parameter(Mandatory = false)]
            public QopsMode? Mode;

            [Parameter]
            public Hashtable Placeholders;

            [Parameter(Mandatory = false)]
            public string ServiceUrl;

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var printLogs = ShowLogs != 0;
                    var lines = ShowLogs;

                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (Mode == null)
                    {
                        Mode = localConfig.Mode;
                    }

                    var actions = QlikActionsFactory.Create(Mode.Value, localConfig, this, Logger);

                    // Reload and status failures are logged and swallowed by this inner catch, so
                    // they never reach ShowError.
                    try
                    {
                        IEnumerable<ReloadResult> output = null;

                        // -Status is checked first, so it wins over -Detached when both are given.
                        if (_status)
                        {
                            // Status and detached reloads check the config mode, not the -Mode
                            // parameter.
                            if (localConfig.Mode != QopsMode.QlikSense)
                            {
                                Logger.LogInformation("Status supported only in QlikSense mode");
                                return;
                            }

                            using (var qrs = new QrsHelper(Logger))
                            {
                                qrs.Connect(localConfig, this);

                                var filter = SplitBySemicolon(Filter);
                                var senseFilters = filter.Select(x => QlikSenseTaskAppFilter.FromString(x));

                                // Wait is passed into the status query. Logs are printed only when
                                // both Wait and printLogs are true, and only for the ids of the
                                // returned tasks.
                                var result = qrs.GetTasksWithStatus(senseFilters, Wait, true);

                                if (Wait && printLogs)
                                {
                                    var ids = result.Select(x => x.Id);
                                    qrs.PrintTaskLog(ids, lines);
                                }
                                // ?. leaves output null when the query returns null.
                                output = result?.Select(x => x.GetReloadResult());
                            }
                        }
                        else if (_detached)
                        {
                            if (localConfig.Mode != QopsMode.QlikSense)
                            {
                                Logger.LogInformation("Detached reload supported only in QlikSense mode");
                                return;
                            }
                            // The detached path calls the same Reload as the default path with
                            // _detached true. The only difference is the QlikSense mode check
                            // before it.
                            var result = actions.Reload(RootDir, Filter, ServiceUrl, _detached, ConvertHashtable(localConfig.Placeholders, Placeholders), Wait, printLogs, lines, Sort);
                            output = result?.Select(x => x.GetReloadResult());
                        }
                        else
                        {
                            // In the default path _detached is false. Wait, log printing,
                            // placeholders and Sort go through to Reload just as in the detached
                            // call.
                            output = actions.Reload(RootDir, Filter, ServiceUrl, _detached, ConvertHashtable(localConfig.Placeholders, Placeholders), Wait, printLogs, lines, Sort)
                                ?.Select(x => x.GetReloadResult());
                        }

                        if (IsEmptyList(output))
                        {
                            WriteObject(null);
                            return;
                        }

                        Output = output;

                        WriteObject(output);
                    }
                    catch (Exception e)
                    {
                        Logger.LogException(e);
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Follows the same flow as BuildExtensions but calls BuildExtensions with its last
        /// argument true.
        /// </summary>
        [Cmdlet("QOps", "ReleaseExtensions")]
        [OutputType(typeof(Object))]
        public class QopsReleaseExtensions : QopsCmdlet
        {
            private bool _skipCustomProperties;

            public QopsReleaseExtensions()
            { }

            [Parameter(Mandatory = false)]
            public string Filter;

            [Parameter]
            public string Sort { get; set; } = "";

            [Parameter]
            public SwitchParameter SkipCustomProperties
            {
                get { return (SwitchParameter)_skipCustomProperties; }
                set { _skipCustomProperties = value; }
            }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Extensions supported only in QlikSense mode");
                        return;
                    }

                    if (Filter == null)
                    {
                        Filter = localConfig.ExtensionsFilter;
                    }
                    var filters = SplitBySemicolon(Filter);

                    var senseFilters = filters.Select(x => ExtesionFilter.FromString(x));

                    var actions = QlikActionsFactory.Create(localConfig.Mode, localConfig, this, Logger);

                    // The trailing true is what separates this command from BuildExtensions; every
                    // other argument is built the same way.
                    var output = actions.BuildExtensions(senseFilters, Sort, RootDir, _skipCustomProperties, true);

                    if (IsEmptyList(output))
                    {
                        WriteObject(null);
                        return;
                    }
                    Output = output;
                    WriteObject(output);
                }
                catch (Exception e)
                {
                    ShowError(e);
                }
            }
        }

        /// <summary>
        /// Runs Configurator.Initialize. No config is loaded first and no license is checked.
        /// </summary>
        [Cmdlet("QOps", "Configure")]
        [OutputType(typeof(Object))]
        public class QopsConfigure : QopsCmdlet
        {
            public QopsConfigure()
            { }

            protected override void ProcessRecord()
            {
                try
                {
                    // Any exception from Initialize is reported through ShowError.
                    Configurator.Initialize();
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Removes stored configuration by scope: everything with -PruneAll -Force, the repository
        /// config, all profiles, the active profile, or a named profile.
        /// </summary>
        [Cmdlet("QOps", "RemoveConfig")]
        [OutputType(typeof(Object))]
        public class QopsRemoveConfig : QopsCmdlet
        {
            private bool _all;

            private bool _global;

            private bool _pruneall;
            private bool _repository;

            public QopsRemoveConfig()
            { }

            [Parameter]
            public SwitchParameter All
            {
                get { return (SwitchParameter)_all; }
                set { _all = value; }
            }

            [Parameter]
            public SwitchParameter Global
            {
                get { return (SwitchParameter)_global; }
                set { _global = value; }
            }

            [Parameter]
            public SwitchParameter PruneAll
            {
                get { return (SwitchParameter)_pruneall; }
                set { _pruneall = value; }
            }

            [Parameter]
            public SwitchParameter Repository
            {
                get { return (SwitchParameter)_repository; }
                set { _repository = value; }
            }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    // With no scope given, only a hint is logged. The method does not return, but
                    // every later condition is then false, so nothing is removed.
                    if (PruneAll == false && Repository == false && Global == false && All == false && Profile == null)
                    {
                        Logger.LogInformation("For this command, one or more keys are mandatory: -PruneAll, -Repository, -Global, -All, -Profile");
                    }

                    // -PruneAll removes everything only together with -Force, and then returns at
                    // once. Without -Force it prints a warning to the console and goes on to the
                    // other scopes.
                    if (PruneAll == true)
                    {
                        if (Force == true)
                        {
                            Configurator.RemoveAllConfig();
                            return;
                        }
                        else
                        {
                            Console.WriteLine("All configuration and log files will be deleted. Use -Force to approve it, example: qops-removeconfig -PruneAll -Force.");
                        }
                    }

                    // The active profile name is read before any removal, so the later comparisons
                    // use the value from before -Repository or -All ran.
                    var localProfile = Configurator.GetLocalProfile();

                    if (Repository == true)
                    {
                        Configurator.RemoveRepositoryConfig();
                    }

                    // -All removes every profile and clears the local profile selection, then
                    // returns, so -Global and -Profile are not processed.
                    if (All == true)
                    {
                        Configurator.RemoveProfilesConfig();
                        Configurator.RemoveLocalProfile();
                        return;
                    }

                    // -Global removes the currently active profile and clears the selection. With
                    // no active profile it does nothing.
                    if (Global == true && localProfile != null)
                    {
                        Configurator.RemoveProfile(localProfile);
                        Configurator.RemoveLocalProfile();
                    }

                    // A named profile that is also the active one is deselected first and then
                    // removed. The == comparison is ordinal and case-sensitive, so "Dev" does not
                    // match an active "dev".
                    if (!String.IsNullOrEmpty(Profile))
                    {
                        if (localProfile == Profile)
                        {
                            Configurator.RemoveLocalProfile();
                        }
                        Configurator.RemoveProfile(Profile);
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Removes the extensions that match the filters from the QlikSense server. Force is passed
        /// to the repository helper and also decides whether an empty result writes null.
        /// </summary>
        [Cmdlet("QOps", "RemoveExtensions")]
        [OutputType(typeof(Object))]
        public class QopsRemoveExtensions : QopsCmdlet
        {
            public QopsRemoveExtensions()
            { }

            [Parameter]
            public string Filter { get; set; } = "";

            [Parameter]
            public string Sort { get; set; } = "";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }

                    // Only the exact empty string is rejected. Because the default is "", omitting
                    // -Filter stops here, before the license check.
                    if (Filter == "")
                    {
                        Logger.LogInformation("Filter is mandatory for RemoveExtensions");
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    var filters = SplitBySemicolon(Filter);

                    // Each raw filter string is logged before the mode check, so filters are
                    // echoed even when the mode is then rejected.
                    foreach (var f in filters)
                    {
                        Logger.LogInformation(f);
                    }

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Removing extensions supported only in QlikSense mode");
                        return;
                    }

                    var senseFilters = filters.Select(x => QlikSenseRemoveExtensionFilter.FromString(x));

                    // The filters are sorted, not the extensions, and removal then follows that
                    // filter order.
                    senseFilters = QlikSenseRemoveExtensionFilter.Sort(senseFilters, Sort, Logger);

                    var action = new QlikSenseActions(this, localConfig, Logger);

                    using (action.ConnectProtected(false))
                    {
                    }
                    using (var qrs = new QrsHelper(Logger))
                    {
                        qrs.Connect(localConfig, this);

                        // Without Force the result is written as it is, even when empty. With
                        // Force an empty result writes null instead.
                        var output = qrs.RemoveExtensions(senseFilters, Force);
                        if (Force && IsEmptyList(output))
                        {
                            WriteObject(null);
                            return;
                        }
                        Output = output;
                        WriteObject(output);
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Removes the apps that match the filters on QlikSense or QlikSaaS through the actions
        /// object. An empty filter is refused.
        /// </summary>
        [Cmdlet("QOps", "RemoveApps")]
        [OutputType(typeof(Object))]
        public class QopsRemoveApp : QopsCmdlet
        {
            public QopsRemoveApp()
            { }

            [Parameter]
            public string Filter { get; set; } = "";

            [Parameter]
            public string Sort { get; set; } = "";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }
                    // The same empty-filter guard as RemoveExtensions, also placed before the
                    // license check.
                    if (Filter == "")
                    {
                        Logger.LogInformation("Filter is mandatory for removeApps");
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    var filters = SplitBySemicolon(Filter);
                    foreach (var f in filters)
                    {
                        Logger.LogInformation(f);
                    }

                    // Apps can be removed in QlikSense or QlikSaaS mode, unlike extensions, which
                    // need QlikSense.
                    if (localConfig.Mode != QopsMode.QlikSense && localConfig.Mode != QopsMode.QlikSaaS)
                    {
                        Logger.LogInformation("Removing apps supported only in QlikSense or QlikSaas mode");
                        return;
                    }

                    var actions = QlikActionsFactory.Create(localConfig.Mode, localConfig, this, Logger);
                    // Filters and Sort go to RemoveApps. Null is written only when Force is set
                    // and the result is empty.
                    var output = actions.RemoveApps(filters, Sort);
                    if (Force && IsEmptyList(output))
                    {
                        WriteObject(null);
                        return;
                    }
                    Output = output;
                    WriteObject(output);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Passes the old and new extension names with the config host to
        /// QsFileAdapter.RenameExtension over RootDir. Nothing is written to the pipeline.
        /// </summary>
        [Cmdlet("QOps", "RenameExtension")]
        [OutputType(typeof(Object))]
        public class QopsRenameExtension : QopsCmdlet
        {
            public QopsRenameExtension()
            { }

            [Parameter]
            public string NewExtension { get; set; }

            [Parameter]
            public string OldExtension { get; set; }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }
                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Extensions supported only in QlikSense mode");
                        return;
                    }

                    // Both names are printed to the console directly, outside the Logger.
                    Console.WriteLine(OldExtension + " " + NewExtension);

                    // Both names are passed as given; a null name is not caught before this call.
                    QsFileAdapter.Create(RootDir, Logger, localConfig.EOL, false, null).RenameExtension(OldExtension, NewExtension, localConfig.GetHost());
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Updates stored settings. Each parameter left null keeps its current config value, given
        /// values replace it, and the merged config is saved in one call, marked as a profile
        /// setting when -Profile was passed.
        /// </summary>
        [Cmdlet("QOps", "SetConfig")]
        [OutputType(typeof(Object))]
        public class QopsSetConfig : QopsCmdlet
        {
            public QopsSetConfig()
            {
            }

            /// <summary>
            /// Every parameter defaults to null, so null means "not given". The nullable value
            /// types EOLStyle?, bool?, QopsMode? and QlikSenseAuthMode? follow the same rule.
            /// </summary>
            [Parameter(Mandatory = false)]
            public EOLStyle? EOLStyle = null;

            [Parameter(Mandatory = false)]
            public string Filter = null;

            [Parameter(Mandatory = false)]
            public string ExtensionsFilter = null;

            [Parameter(Mandatory = false)]
            public EOLStyle? GlobalEOLStyle = null;

            [Parameter(Mandatory = false)]
            public string Ignore = null;
            [Parameter(Mandatory = false)]
            public string JwtToken = null;

            [Parameter(Mandatory = false)]
            public string ApiKey = null;

            [Parameter(Mandatory = false)]
            public string License = null;

            [Parameter(Mandatory = false)]
            public QopsMode? Mode = null;

            [Parameter(Mandatory = false)]
            public string Prefix = null;

            [Parameter(Mandatory = false)]
            public Uri QopsProxyOauthUrl = null;

            [Parameter(Mandatory = false)]
            public string Reduce = null;

            [Parameter(Mandatory = false)]
            public string AppSubfolders = null;

            [Parameter(Mandatory = false)]
            public bool? UseBuildDiffs = null;

            [Parameter(Mandatory = false)]
            public QlikSenseAuthMode? SenseAuthMode = null;

            [Parameter(Mandatory = false)]
            public string SenseCertificate = null;

            [Parameter(Mandatory = false)]
            public string SenseCertificatePassword = null;

            [Parameter(Mandatory = false)]
            public string SenseURL = null;

            [Parameter(Mandatory = false)]
            public String SenseUser = null;

            [Parameter(Mandatory = false)]
            public bool? SkipExtensions = null;

            [Parameter(Mandatory = false)]
            public bool? IncludeBookmarks = null;

            /// <summary>
            /// True only when every argument is null. For example, AreParamsNull(null, null) is
            /// true and AreParamsNull(null, "*") is false.
            /// </summary>
            private static bool AreParamsNull(params object[] variables) => variables.All(x => x == null);

            protected override void ProcessRecord()
            {
                try
                {
                    // The second flag is true here, unlike every other command in this class. The
                    // config is loaded before the no-setting check.
                    var localConfig = Configurator.GetConfigOrConfigure(false, true);
                    // With no setting given, the command only switches the local profile when
                    // -Profile is set, and saves nothing else. Profile is not in this list, so
                    // -Profile alone ends here.
                    if (AreParamsNull(Filter, ExtensionsFilter, Ignore, Reduce, SenseUser, SenseURL, SenseCertificate, SenseCertificatePassword, Mode, SkipExtensions, IncludeBookmarks, QopsProxyOauthUrl,
                        SenseAuthMode, License, EOLStyle, GlobalEOLStyle, JwtToken, ApiKey, Prefix, AppSubfolders, UseBuildDiffs))
                    {
                        if (Profile != null)
                        {
                            Configurator.ChangeLocalProfile(Profile);
                        }
                        return;
                    }
                    // isProfileSetting is taken before Profile gets its config fallback below, so
                    // it records whether the caller passed -Profile.
                    var isProfileSetting = true;
                    if(Profile == null)
                    {
                        isProfileSetting = false;
                    }

                    if (localConfig == null)
                    {
                        return;
                    }

                    // Line ending styles are filled from the config before the fallback rules, so
                    // a stored style counts as set.
                    if (!EOLStyle.HasValue)
                    {
                        EOLStyle = localConfig.EOLStyle;
                    }

                    if (!GlobalEOLStyle.HasValue)
                    {
                        GlobalEOLStyle = localConfig.GlobalEOLStyle;
                    }
                    // A profile setting without a global line ending style, given or stored,
                    // gets the fallback.
                    if ((SenseUser != null || SenseURL != null || SenseCertificate != null || SenseCertificatePassword != null || Mode != null || QopsProxyOauthUrl != null
                        || SenseAuthMode != null) && GlobalEOLStyle == null)
                    {
                        // The fallback order is the repository style, then the Git setting, then
                        // the system default. For example, -SenseURL with no stored global style
                        // but a stored repository style copies that repository style.
                        GlobalEOLStyle = EOLStyle ?? QopsConfigurator.GetGitEOLStyle() ?? QopsConfigurator.GetSystemEOLStyle();
                    }
                    // Likewise a repository setting without a repository line ending style.
                    if ((Filter != null || ExtensionsFilter != null || Ignore != null || Reduce != null || AppSubfolders != null || UseBuildDiffs != null
                        || SkipExtensions != null || IncludeBookmarks != null) && EOLStyle == null)
                    {
                        // Mirror of the rule above, with the global style tried first.
                        // GlobalEOLStyle may have just been filled by the previous rule, so the
                        // order of these two blocks matters.
                        EOLStyle = GlobalEOLStyle ?? QopsConfigurator.GetGitEOLStyle() ?? QopsConfigurator.GetSystemEOLStyle();
                    }

                    // Each text setting falls back to the config value and then to a fixed
                    // default: "*" for the two filters and "" for the other strings.
                    if (Filter == null)
                    {
                        Filter = localConfig.Filter ?? "*";
                    }

                    if (ExtensionsFilter == null)
                    {
                        ExtensionsFilter = localConfig.ExtensionsFilter ?? "*";
                    }

                    if (Ignore == null)
                    {
                        Ignore = localConfig.Ignore ?? "";
                    }

                    if (Profile == null)
                    {
                        // Profile is filled here, so the ToLower call before saving never sees
                        // null.
                        Profile = localConfig.Profile ?? "";
                    }

                    if (Reduce == null)
                    {
                        Reduce = localConfig.Reduce ?? "";
                    }

                    if (AppSubfolders == null)
                    {
                        AppSubfolders = localConfig.AppSubfolders ?? "";
                    }
                    else
                    {
                        // Each semicolon-separated entry must be a relative path that already
                        // exists under Configurator.RepositoryPath. The first bad entry logs an
                        // error and aborts the whole save; "apps;C:\x" fails on the rooted C:\x.
                        // An empty entry, as in "apps;", combines to the repository path itself
                        // and passes.
                        var subfolders = AppSubfolders.Split(';');
                        foreach (var sub in subfolders)
                        {
                            if (!Directory.Exists(Path.Combine(Configurator.RepositoryPath, sub)) || Path.IsPathRooted(sub))
                            {
                                Logger.LogError($"Please enter correct relative path instead of this: {sub}");
                                return;
                            }
                        }
                    }

                    // UseBuildDiffs, Mode, SkipExtensions, IncludeBookmarks and SenseAuthMode fall
                    // back to their config values, and the .Value reads below rely on them being
                    // set by then.
                    if (UseBuildDiffs == null)
                    {
                        UseBuildDiffs = localConfig.UseBuildDiffs;
                    }

                    if (SenseUser == null)
                    {
                        SenseUser = localConfig.SenseUser ?? "";
                    }

                    if (SenseCertificate == null)
                    {
                        SenseCertificate = localConfig.SenseCertificate ?? "";
                    }

                    if (SenseCertificatePassword == null)
                    {
                        SenseCertificatePassword = localConfig.SensePassword ?? "";
                    }

                    if (SenseURL == null)
                    {
                        SenseURL = localConfig.SenseUrl ?? "";
                    }

                    if (Mode == null)
                    {
                        Mode = localConfig.Mode;
                    }

                    if (SkipExtensions == null)
                    {
                        SkipExtensions = localConfig.SkipExtensions;
                    }

                    if (IncludeBookmarks == null)
                    {
                        IncludeBookmarks = localConfig.IncludeBookmarks;
                    }

                    if (SenseAuthMode == null)
                    {
                        SenseAuthMode = localConfig.QlikSenseAuthMode;
                    }

                    if (QopsProxyOauthUrl == null)
                    {
                        QopsProxyOauthUrl = localConfig.QopsProxyOauthUrl;
                    }

                    if (JwtToken == null)
                    {
                        JwtToken = localConfig.JwtToken;
                    }

                    if (ApiKey == null)
                    {
                        ApiKey = localConfig.ApiKey;
                    }

                    if(Prefix == null)
                    {
                        Prefix = localConfig.Prefix;
                    }

                    // Every field is written back whether or not it changed, so the save stores
                    // the full merged state.
                    localConfig.Filter = Filter;
                    localConfig.ExtensionsFilter = ExtensionsFilter;
                    localConfig.Ignore = Ignore;
                    localConfig.Reduce = Reduce;
                    localConfig.AppSubfolders = AppSubfolders;
                    localConfig.UseBuildDiffs = UseBuildDiffs.Value;
                    localConfig.SenseUser = SenseUser;
                    localConfig.SenseCertificate = SenseCertificate;
                    localConfig.SensePassword = SenseCertificatePassword;
                    localConfig.SenseUrl = SenseURL;
                    localConfig.Mode = Mode.Value;
                    localConfig.SkipExtensions = SkipExtensions.Value;
                    localConfig.IncludeBookmarks = IncludeBookmarks.Value;
                    localConfig.QlikSenseAuthMode = SenseAuthMode.Value;
                    localConfig.QopsProxyOauthUrl = QopsProxyOauthUrl;
                    // Profile names are stored lowercased, so -Profile Dev is saved as dev.
                    localConfig.Profile = Profile.ToLower();
                    localConfig.EOLStyle = EOLStyle;
                    localConfig.GlobalEOLStyle = GlobalEOLStyle;
                    localConfig.JwtToken = JwtToken;
                    localConfig.Prefix = Prefix;
                    localConfig.ApiKey = ApiKey;
                    // A non-empty license is stored through SetLicense, separately from the config
                    // object and before the config save.
                    if (!string.IsNullOrEmpty(License))
                    {
                        Configurator.SetLicense(License);
                    }
                    // The first flag is always true here. The third tells the save whether
                    // -Profile was passed by the caller.
                    Configurator.SaveConfig(localConfig, true, isProfileSetting);
                }
                catch (Exception e)
                {
                    ShowError(e);
                }
            }
        }

        /// <summary>
        /// Replaces the stored document filter in the local config with Value.
        /// </summary>
        [Cmdlet("QOps", "SetFilter")]
        [OutputType(typeof(Object))]
        public class QopsSetFilter : QopsCmdlet
        {
            public QopsSetFilter()
            { }

            [Parameter(Mandatory = true, Position = 0)]
            public string Value;

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }

                    if (Value == null)
                    {
                        Logger.LogInformation("Parameter 'Value' must be set.");
                        return;
                    }

                    localConfig.Filter = Value;
                    // Saved with SaveLocalConfig(…, false), as SetIgnore and SetReduce do, while
                    // the Sense settings and the mode use SaveConfig.
                    Configurator.SaveLocalConfig(localConfig, false);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Replaces, or with -Append extends, the stored ignore list in the local config.
        /// </summary>
        [Cmdlet("QOps", "SetIgnore")]
        [OutputType(typeof(Object))]
        public class QopsSetIgnore : QopsCmdlet
        {
            private bool _append;

            public QopsSetIgnore()
            { }

            [Parameter]
            public SwitchParameter Append
            {
                get { return (SwitchParameter)_append; }
                set { _append = value; }
            }

            [Parameter(Mandatory = true, Position = 0)]
            public string Value;

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void EndProcessing()
            { }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }

                    if (Value == null)
                    {
                        Logger.LogInformation("Parameter 'Value' must be set.");
                        return;
                    }
                    // -Append joins the old and new lists with a semicolon and trims semicolons at
                    // both ends. Stored "a;b" plus "c" gives "a;b;c", and a null or empty stored
                    // value plus "c" gives "c", since ";c" is trimmed.
                    if (Append == true)
                    {
                        Value = (localConfig.Ignore + ";" + Value).Trim(';');
                    }

                    localConfig.Ignore = Value;
                    Configurator.SaveLocalConfig(localConfig, false);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Stores a license key through Configurator.SetLicense without loading the config or
        /// checking the key.
        /// </summary>
        [Cmdlet("QOps", "SetLicense")]
        [OutputType(typeof(Object))]
        public class QopsSetLicense : QopsCmdlet
        {
            /// <summary>
            /// Not mandatory, so the null check below is what reports a missing value.
            /// </summary>
            [Parameter(Mandatory = false, Position = 0)]
            public string Value = null;

            protected override void ProcessRecord()
            {
                try
                {
                    if (Value == null)
                    {
                        Logger.LogInformation("Parameter 'Value' must be set.");
                        return;
                    }

                    Configurator.SetLicense(Value);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Passes the origin and target app ids, RootDir and the config AppSubfolders to the static
        /// QsFileAdapter.SetLocalApp, then writes its result.
        /// </summary>
        [Cmdlet("QOps", "SetLocalApp")]
        [OutputType(typeof(Object))]
        public class QopsSetLocalApp : QopsCmdlet
        {
            [Parameter(Mandatory = true)]
            public string OriginAppId { get; set; }

            [Parameter(Mandatory = true)]
            public string TargetAppId { get; set; }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }
                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    // SetLocalApp is called on the type itself; no QsFileAdapter instance is
                    // created for this command.
                    var result = QsFileAdapter.SetLocalApp(OriginAppId, TargetAppId, RootDir, Logger, localConfig.AppSubfolders);

                    WriteObject(result);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Passes the origin and target extension names, RootDir and the config host to
        /// QsFileAdapter.SetLocalExtension, then writes its result.
        /// </summary>
        [Cmdlet("QOps", "SetLocalExtension")]
        [OutputType(typeof(Object))]
        public class QopsSetLocalExtension : QopsCmdlet
        {
            [Parameter(Mandatory = true)]
            public string OriginExtensionName { get; set; }

            [Parameter(Mandatory = true)]
            public string TargetExtensionName { get; set; }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }
                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    // Unlike SetLocalApp, this goes through an adapter instance created with the
                    // config EOL.
                    var result = QsFileAdapter.Create(RootDir, Logger, localConfig.EOL, false, null)
                        .SetLocalExtension(OriginExtensionName, TargetExtensionName, RootDir, localConfig.GetHost());

                    WriteObject(result);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Stores a new mode in the config.
        /// </summary>
        [Cmdlet("QOps", "SetMode")]
        [OutputType(typeof(Object))]
        public class QopsSetMode : QopsCmdlet
        {
            public QopsSetMode()
            {
            }

            /// <summary>
            /// A non-nullable QopsMode, so PowerShell has to convert the argument to a valid enum
            /// value before ProcessRecord runs.
            /// </summary>
            [Parameter(Mandatory = true, Position = 0)]
            public QopsMode Value;

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }

                    localConfig.Mode = Value;
                    // Saved with SaveConfig(…, true, true), the save the Sense settings commands
                    // use, not SaveLocalConfig.
                    Configurator.SaveConfig(localConfig, true, true);
                    
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Replaces the stored reduce list in the local config with Value.
        /// </summary>
        [Cmdlet("QOps", "SetReduce")]
        [OutputType(typeof(Object))]
        public class QopsSetReduce : QopsCmdlet
        {
            public QopsSetReduce()
            { }

            [Parameter(Mandatory = true, Position = 0)]
            public string Value;

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }

                    if (Value == null)
                    {
                        Logger.LogInformation("Parameter 'Value' must be set.");
                        return;
                    }

                    localConfig.Reduce = Value;
                    // The same SaveLocalConfig call as SetFilter and SetIgnore.
                    Configurator.SaveLocalConfig(localConfig, false);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Stores Value in the config SensePassword field, the same field that SetConfig fills from
        /// SenseCertificatePassword.
        /// </summary>
        [Cmdlet("QOps", "SetSensePassword")]
        [OutputType(typeof(Object))]
        public class QopsSetSensePassword : QopsCmdlet
        {
            public QopsSetSensePassword()
            { }

            [Parameter(Mandatory = true, Position = 0)]
            public string Value;

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }

                    if (Value == null)
                    {
                        Logger.LogInformation("Parameter 'Value' must be set.");
                        return;
                    }

                    // Written with SaveConfig(…, true, true), like the other Sense settings.
                    localConfig.SensePassword = Value;
                    Configurator.SaveConfig(localConfig, true, true);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Stores Value in the config SenseCertificate field.
        /// </summary>
        [Cmdlet("QOps", "SetSensePath")]
        [OutputType(typeof(Object))]
        public class QopsSetSensePath : QopsCmdlet
        {
            public QopsSetSensePath()
            { }

            [Parameter(Mandatory = true, Position = 0)]
            public string Value;

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }

                    if (Value == null)
                    {
                        Logger.LogInformation("Parameter 'Value' must be set.");
                        return;
                    }

                    // Written with SaveConfig(…, true, true), like the other Sense settings.
                    localConfig.SenseCertificate = Value;
                    Configurator.SaveConfig(localConfig, true, true);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Stores Value as the config SenseUrl.
        /// </summary>
        [Cmdlet("QOps", "SetSenseUrl")]
        [OutputType(typeof(Object))]
        public class QopsSetSenseUrl : QopsCmdlet
        {
            public QopsSetSenseUrl()
            { }

            [Parameter(Mandatory = true, Position = 0)]
            public string Value;

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }

                    if (Value == null)
                    {
                        Logger.LogInformation("Parameter 'Value' must be set.");
                        return;
                    }

                    // Written with SaveConfig(…, true, true), like the other Sense settings.
                    localConfig.SenseUrl = Value;
                    Configurator.SaveConfig(localConfig, true, true);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Stores Value as the config SenseUser.
        /// </summary>
        [Cmdlet("QOps", "SetSenseUser")]
        [OutputType(typeof(Object))]
        public class QopsSetSenseUser : QopsCmdlet
        {
            public QopsSetSenseUser()
            { }

            [Parameter(Mandatory = true, Position = 0)]
            public string Value;

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    if (Value == null)
                    {
                        Logger.LogInformation("Parameter 'Value' must be set.");
                        return;
                    }

                    // Written with SaveConfig(…, true, true), like the other Sense settings.
                    localConfig.SenseUser = Value;
                    Configurator.SaveConfig(localConfig, true, true);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Lists the custom properties in the repository that match id and name filters. A text
        /// table goes to the debug log and the sorted objects go to the pipeline.
        /// </summary>
        [Cmdlet("QOps", "ShowCustomProperties")]
        [OutputType(typeof(Object))]
        public class QopsShowCustomProperties : QopsCmdlet
        {
            public QopsShowCustomProperties()
            {
            }

            [Parameter]
            public string Filter { get; set; } = "*";

            [Parameter]
            public string Sort { get; set; } = "";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Custom properties supported only in QlikSense mode");
                        return;
                    }

                    var filters = SplitBySemicolon(Filter);

                    var senseFilters = filters.Select(x => QlikSensePrepareExtensionFilter.FromString(x));

                    // Parsed filters are logged one by one. Because senseFilters is a lazy Select,
                    // this loop and each later Any call parse the strings again.
                    foreach (var f in senseFilters)
                    {
                        Logger.LogInformation(f);
                    }

                    var sense = new QlikSenseActions(this, localConfig, Logger);

                    using (sense.ConnectProtected(false))
                    {
                    }
                    using (var qrs = new QrsHelper(Logger))
                    {
                        qrs.Connect(localConfig, this);

                        var costomProperties = qrs.GetCustomPropertiesWithId();

                        var filteredcostomProperties = costomProperties.Where(x => senseFilters.Any(f =>
                            x.Id.IsMatch(f.Id) && x.Name.IsMatch(f.Name)));
                        // The initial capacity is a size estimate of count times 100 plus 300, so
                        // 5 matches give 800 characters; the builder grows past it if needed.
                        // Count() enumerates the filtered query, and the loop and the sort
                        // enumerate it again.
                        var sb = new StringBuilder(filteredcostomProperties.Count() * 100 + 300);

                        // Header row with fixed space padding after Id and Name. The data rows
                        // below are joined with a bare | and have no padding.
                        sb.Append("Id").Append(new String(' ', 33)).Append(" | ")
                            .Append("Name").Append(new String(' ', 23)).Append(" | ")
                            .Append("valueType").Append(" | ")
                            .Append("choiceValues").Append(" | ")
                            .Append("objectTypes").Append("\r\n");

                        foreach (var t in filteredcostomProperties)
                        {
                            // ChoiceValues and ObjectTypes are each comma-joined into a single
                            // cell.
                            sb.Append(t.Id).Append("|")
                                .Append(t.Name).Append("|")
                                .Append(t.ValueType).Append("|")
                                .Append(string.Join(",", t.ChoiceValues)).Append("|")
                                .Append(string.Join(",", t.ObjectTypes)).Append("\r\n");
                        }
                        Logger.LogDebug(sb.ToString());
                        // The table exists only in the debug log and is cleared once logged; it is
                        // never written to the pipeline.
                        sb.Clear();

                        // Cast is lazy as well, so the sort and cast run when Any() below first
                        // enumerates.
                        var output = QlikSenseBaseOutputNoId.Sort(filteredcostomProperties, Sort, Logger).Cast<QrsCustomPropertyFull>();

                        if (output.Any())
                        {
                            Logger.LogInformation("Found Custom properties: ");
                        }
                        else
                        {
                            Logger.LogInformation("Nothing found.");
                        }
                        // The sequence is written as a single object, even when empty; no null is
                        // written on this path.
                        WriteObject(output);
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Lists the repository tags that match id and name filters. Unlike ShowCustomProperties,
        /// it logs the filters before the mode check and sorts with QlikSenseBaseOutput.
        /// </summary>
        [Cmdlet("QOps", "ShowTags")]
        [OutputType(typeof(Object))]
        public class QopsShowTags : QopsCmdlet
        {
            public QopsShowTags()
            {
            }

            [Parameter]
            public string Filter { get; set; } = "*";

            [Parameter]
            public string Sort { get; set; } = "";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    var filters = SplitBySemicolon(Filter);

                    // The same lazy filter parsing as in ShowCustomProperties, re-run on every
                    // enumeration.
                    var senseFilters = filters.Select(x => QlikSensePrepareExtensionFilter.FromString(x));

                    foreach (var f in senseFilters)
                    {
                        Logger.LogInformation(f);
                    }

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Tags supported only in QlikSense mode");
                        return;
                    }

                    var sense = new QlikSenseActions(this, localConfig, Logger);

                    using (sense.ConnectProtected(false))
                    {
                    }
                    using (var qrs = new QrsHelper(Logger))
                    {
                        qrs.Connect(localConfig, this);

                        var tags = qrs.GetTagsWithId();

                        var filteredTags = tags.Where(x => senseFilters.Any(f =>
                            x.Id.IsMatch(f.Id) && x.Name.IsMatch(f.Name)));

                        var sb = new StringBuilder(filteredTags.Count() * 100 + 300);

                        // The table opens with a blank line and a 100-character dash rule; a
                        // header row follows between two rules.
                        sb.Append("\r\n").Append(new String('-', 100)).Append("\r\n");
                        sb.Append("Id").Append(new String(' ', 34)).Append("| ")
                            .Append("Name").Append("\r\n");
                        sb.Append(new String('-', 100)).Append("\r\n");

                        foreach (var t in filteredTags)
                        {
                            // Each row is the id and the name separated by a single space.
                            sb.Append(t.Id).Append(" ")
                                .Append(t.Name).Append("\r\n");
                        }
                        Logger.LogDebug(sb.ToString());

                        sb.Clear();

                        // QlikSenseBaseOutput.Sort is used here, where the custom property listing
                        // uses QlikSenseBaseOutputNoId.
                        var output = QlikSenseBaseOutput.Sort(filteredTags, Sort, Logger);

                        if (output.Any())
                        {
                            Logger.LogInformation("Found tags: ");
                        }
                        else
                        {
                            Logger.LogInformation("Nothing found.");
                        }
                        WriteObject(output);
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Lists the data connections for QlikSense or QlikSaaS through the actions object, sorted
        /// by Sort.
        /// </summary>
        [Cmdlet("QOps", "ShowDataConnections")]
        [OutputType(typeof(Object))]
        public class QopsShowDataConnections : QopsCmdlet
        {
            public QopsShowDataConnections()
            {
            }

            [Parameter]
            public string Filter { get; set; } = "*";

            [Parameter]
            public string Sort { get; set; } = "";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (localConfig.Mode != QopsMode.QlikSense && localConfig.Mode != QopsMode.QlikSaaS)
                    {
                        Logger.LogInformation("Data connections supported only in QlikSense or QlikSaas mode");
                        return;
                    }

                    var filters = SplitBySemicolon(Filter);

                    var senseFilters = filters.Select(x => QlikSensePrepareExtensionFilter.FromString(x));

                    foreach (var f in senseFilters)
                    {
                        Logger.LogInformation(f);
                    }

                    var actions = QlikActionsFactory.Create(localConfig.Mode, localConfig, this, Logger);

                    // GetDataconnections receives the parsed filters and does the matching itself;
                    // no repository connection is opened here.
                    var output = actions.GetDataconnections(senseFilters);
                    
                    var sorted = QlikSenseBaseOutput.Sort(output, Sort, Logger);

                    if (sorted.Any())
                    {
                        Logger.LogInformation("Found data connections: ");
                    }
                    else
                    {
                        Logger.LogInformation("Nothing found.");
                    }
                    // The sorted sequence is written as one object, whether or not anything was
                    // found.
                    WriteObject(sorted);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Lists the extensions for QlikSense or QlikSaaS that match the extension filters, and
        /// records the filter text in the static SavedFilter.
        /// </summary>
        [Cmdlet("QOps", "ShowExtensions")]
        [OutputType(typeof(Object))]
        public class QopsShowExtensions : QopsCmdlet
        {
            public QopsShowExtensions()
            {
            }

            [Parameter]
            public string Sort { get; set; } = "";

            [Parameter(Mandatory = false)]
            public string Filter;

            /// <summary>
            /// Static, so the value set by the last run stays visible to other code for the rest of
            /// the session.
            /// </summary>
            public static string SavedFilter { get; set; }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    // A null Filter falls back to the config ExtensionsFilter, as in the other
                    // extension commands.
                    if (Filter == null)
                    {
                        Filter = localConfig.ExtensionsFilter;
                    }

                    var filters = SplitBySemicolon(Filter);

                    var senseFilters = filters.Select(x => ExtesionFilter.FromString(x));

                    foreach (var f in senseFilters)
                    {
                        Logger.LogInformation(f);
                    }

                    if (localConfig.Mode != QopsMode.QlikSense && localConfig.Mode != QopsMode.QlikSaaS)
                    {
                        Logger.LogInformation("Extension supported only in QlikSense or QlikSaas mode");
                        return;
                    }

                    var actions = QlikActionsFactory.Create(localConfig.Mode, localConfig, this, Logger);

                    var output = actions.GetExtensions(senseFilters);

                    var sorted = QlikSenseBaseOutput.Sort(output, Sort, Logger);

                    if (sorted.Any())
                    {
                        Logger.LogInformation("Found extensions: ");
                        // SavedFilter becomes "*" when every parsed filter is empty, and otherwise
                        // the filters joined with ";" through their ToString, so two filters give
                        // "f1;f2". It is set to "" when nothing was found.
                        if (senseFilters.All(x => x.IsEmpty))
                        {
                            SavedFilter = "*";
                        }
                        else
                        {
                            SavedFilter = string.Join(";", senseFilters);
                        }
                            
                    }
                    else
                    {
                        Logger.LogInformation("Nothing found.");
                        SavedFilter = "";
                    }
                    WriteObject(sorted);

                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Logs the current config through its ToString, followed by the masked license key.
        /// </summary>
        [Cmdlet("QOps", "ShowDefault")]
        [OutputType(typeof(Object))]
        public class QopsShowDefault : QopsCmdlet
        {
            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }

                    Logger.LogInformation("Current config is:");
                    Logger.LogInformation(localConfig?.ToString() ?? "");
                    // The key is shown in masked form through GetLicenseMasked, never in full.
                    Logger.LogInformation("License key: " + Configurator.GetLicenseMasked());
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Lists the reload tasks that match id, name and app id filters. A text table goes to the
        /// debug log and the sorted task outputs go to the pipeline.
        /// </summary>
        [Cmdlet("QOps", "ShowTasks")]
        [OutputType(typeof(Object))]
        public class QopsShowReloadTasks : QopsCmdlet
        {
            public QopsShowReloadTasks()
            {
            }

            [Parameter]
            public string Filter { get; set; } = "*";

            [Parameter]
            public string Sort { get; set; } = "";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }

                    LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Tasks supported only in QlikSense mode");
                        return;
                    }

                    var filters = SplitBySemicolon(Filter);

                    var senseFilters = filters.Select(x => QlikSenseReloadTasksFilter.FromString(x));

                    foreach (var f in senseFilters)
                    {
                        Logger.LogInformation(f);
                    }

                    var sense = new QlikSenseActions(this, localConfig, Logger);

                    using (sense.ConnectProtected(false))
                    {
                    }
                    using (var qrs = new QrsHelper(Logger))
                    {
                        qrs.Connect(localConfig, this);

                        // Declared as IEnumerable so that the filtered query can be assigned back
                        // to the same variable.
                        IEnumerable<QrsReloadTaskFull> tasks = qrs.GetReloadTasksFull();

                        tasks = tasks.Where(x => senseFilters.Any(f => 
                            x.Id.IsMatch(f.Id) && x.Name.IsMatch(f.Name) && x.app.id.IsMatch(f.AppId)));

                        // The same capacity estimate as the other listings. Count() runs the
                        // filter once here, and the loop runs it again.
                        var sb = new StringBuilder(tasks.Count() * 100 + 300);

                        sb.Append("\r\n").Append(new String('-', 150)).Append("\r\n");
                        sb.Append("Id").Append(new String(' ', 33)).Append(" | ")
                            .Append(new String(' ', 23)).Append(" | ")
                            .Append("Task name").Append("\r\n");
                        sb.Append(new String('-', 120)).Append("\r\n");

                        foreach (var t in tasks)
                        {
                            sb.Append(t.Id).Append("|")
                                .Append(t.Name).Append("\r\n");
                        }
                        Logger.LogDebug(sb.ToString());

                        sb.Clear();

                        // Each task is mapped to its output form and then sorted with
                        // ReloadTaskOutput.Sort, not the shared base sort.
                        var output = tasks.Select(x => x.GetOutput());
                        output = ReloadTaskOutput.Sort(output, Sort);

                        if (output.Any())
                        {
                            Logger.LogInformation("Found Tasks: ");
                        }
                        else
                        {
                            Logger.LogInformation("Nothing found.");
                        }
                        // Written as one object, whether or not any task matched.
                        WriteObject(output);
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Connects to the QlikView Management Service at Host, obtains a time-limited service key,
        /// and logs it together with the id of the first distribution service.
        /// </summary>
        [Cmdlet("QOps", "StartQmcRunner")]
        [OutputType(typeof(Object))]
        public class QopsStartQmcRunner : QopsCmdlet
        {
            /// <summary>
            /// Default endpoint on localhost port 4799. Pass -Host to reach another service
            /// address.
            /// </summary>
            [Parameter(Mandatory = false)]
            public String Host { get; set; } = "http://localhost:4799/QMS/Service";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void EndProcessing()
            {
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }
                    try
                    {
                        // License failures are logged and end the command quietly, without
                        // ShowError.
                        LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");
                    }
                    catch (Exception e)
                    {
                        Logger.LogException(e);
                        return;
                    }
                    try
                    {
                        var qms_channel = QmsApi.QMSHelper.GetClient(Host);

                        // .Result blocks until the async call completes. A fault arrives as an
                        // AggregateException and is logged by the inner catch.
                        var qms_servicekey = qms_channel.GetTimeLimitedServiceKeyAsync().Result;

                        Logger.LogInformation("ServiceKey: " + qms_servicekey);

                        // The key has to be set on the client before the service query that
                        // follows.
                        qms_channel.SetServiceKey(qms_servicekey);

                        var qvscheductorServices = qms_channel.GetServicesAsync(ServiceTypes.QlikViewDistributionService).Result;

                        // FirstOrDefault()?.ID gives null when no service is returned, and
                        // concatenating null leaves the log line as just "QvsID: ".
                        var qvsid = qvscheductorServices.FirstOrDefault()?.ID;

                        Logger.LogInformation("QvsID: " + qvsid);
                    }
                    catch (Exception e)
                    { Logger.LogException(e); return; }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Starts the QlikSense reload tasks whose id and name match the filters, in Sort order,
        /// and writes the trigger result.
        /// </summary>
        [Cmdlet("QOps", "TriggerTasks")]
        [OutputType(typeof(Object))]
        public class QopsTriggerTasks : QopsCmdlet
        {
            public QopsTriggerTasks()
            {
            }

            [Parameter]
            public string Filter { get; set; } = "*";

            [Parameter]
            public string Sort { get; set; } = "";

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);

                    if (localConfig == null)
                    {
                        return;
                    }

                    try
                    {
                        // A license failure logs only the exception message and returns.
                        LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");
                    }
                    catch (Exception e)
                    {
                        Logger.LogInformation(e.Message);
                        return;
                    }

                    var filters = SplitBySemicolon(Filter);

                    var senseFilters = filters.Select(x => QlikSensePrepareExtensionFilter.FromString(x));

                    foreach (var f in senseFilters)
                    {
                        Logger.LogInformation(f);
                    }

                    if (localConfig.Mode != QopsMode.QlikSense)
                    {
                        Logger.LogInformation("Tasks supported only in QlikSense mode");
                        return;
                    }

                    var sense = new QlikSenseActions(this, localConfig, Logger);

                    using (sense.ConnectProtected(false))
                    {
                    }
                    using (var qrs = new QrsHelper(Logger))
                    {
                        qrs.Connect(localConfig, this);

                        IEnumerable<QrsReloadTaskFull> tasks = qrs.GetReloadTasksFull();

                        // Matching here uses Id and Name only; unlike ShowTasks, the app id is not
                        // compared.
                        tasks = tasks.Where(x => senseFilters.Any(f =>
                            x.Id.IsMatch(f.Id) && x.Name.IsMatch(f.Name)));

                        var sorted = QlikSenseBaseOutputNoId.Sort(tasks, Sort, Logger);

                        var output = sorted.Select(x => (QrsReloadTaskFull)x);

                        // TriggerTasks receives the sorted tasks, and its result is what is stored
                        // and written.
                        var result = qrs.TriggerTasks(output);

                        if (IsEmptyList(result))
                        {
                            WriteObject(null);
                            return;
                        }
                        Output = result;
                        WriteObject(result);
                    }
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }

        /// <summary>
        /// Updates the update tool and then the installed modules, with optional beta and force
        /// flags.
        /// </summary>
        [Cmdlet("QOps", "Update")]
        [OutputType(typeof(Object))]
        public class QopsUpdate : QopsCmdlet
        {
            /// <summary>
            /// Module names with versions, collected in BeginProcessing before ProcessRecord runs
            /// its config and license checks.
            /// </summary>
            private Dictionary<string, Version> _modules;
            /// <summary>
            /// Stored directly as SwitchParameter, unlike the bool backing fields used by the other
            /// switches.
            /// </summary>
            private SwitchParameter _beta = false;
            private SwitchParameter _force = false;

            [Parameter]
            public SwitchParameter Beta
            {
                get { return _beta; }
                set { _beta = value; }
            }

            [Parameter]
            public SwitchParameter Force
            {
                get { return _force; }
                set { _force = value; }
            }

            protected override void BeginProcessing()
            {
                base.BeginProcessing();
                // Runs once per invocation before any record is processed, so the list reflects
                // the modules installed before the update starts.
                _modules = Updater.GetModulesWithVersions();
            }

            protected override void ProcessRecord()
            {
                try
                {
                    var localConfig = Configurator.GetConfigOrConfigure(false, false);
                    if (localConfig == null)
                    {
                        return;
                    }

                    try
                    {
                        LicenseHelper.CheckLicense(Configurator.GetLicense() ?? "");
                    }
                    catch (Exception e)
                    {
                        Logger.LogException(e);
                        return;
                    }
                    // The update tool is updated before the modules, and both calls get the same
                    // beta and force flags.
                    Updater.UpdateUpdateTool(_beta, _force);
                    Updater.UpdateModules(_modules, _beta, _force);
                }
                catch (Exception e)
                { ShowError(e); }
            }
        }
    }
}
