using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// Base of every QOps cmdlet: wires the logger, the configurator and the hooks, runs the daily
    /// update check and finds the repository root before ProcessRecord.
    /// </summary>
    public class QopsCmdlet : PSCmdlet
    {
        private IEnumerable<object> _output;

        [Parameter(Mandatory = false)]
        public string Profile { get; set; }

        [Parameter(Mandatory = false)]
        public SwitchParameter Force { get; set; }

        public Logger Logger { get; set; }

        public QopsConfigurator Configurator { get; set; }

        public HookHelper HookHelper { get; set; }

        public string RootDir { get; set; }

        /// <summary>
        /// True when the common parameter -Verbose was given.
        /// </summary>
        public bool Verbose
        {
            get
            {
                return MyInvocation.BoundParameters.TryGetValue("Verbose", out var value) && ((SwitchParameter)value).IsPresent;
            }
        }

        /// <summary>
        /// Setting the output of the command runs the after-hook with it as $result.
        /// </summary>
        public IEnumerable<object> Output
        {
            get { return _output; }
            set
            {
                _output = value;
                HookHelper.StartAfterScript(value);
            }
        }

        protected override void BeginProcessing()
        {
            Logger = new Logger(this);
            Configurator = new QopsConfigurator(this, Logger);
            HookHelper = new HookHelper(MyInvocation.MyCommand.Name, SessionState, Logger, new Dictionary<string, object>(MyInvocation.BoundParameters));
            HookHelper.StartBeforeScript();
            Updater.Logger = Logger;
            Updater.DailyUpdate();
            RootDir = Configurator.RepositoryPath;
        }

        protected void ShowError(Exception e)
        {
            Logger.LogDebug(e);
            WriteError(new ErrorRecord(e, e.GetType().Name, ErrorCategory.NotSpecified, null));
        }

        /// <summary>
        /// Splits a ';' separated list; blanks around entries and empty entries are dropped.
        /// </summary>
        public static string[] SplitBySemicolon(string value)
        {
            return (value ?? "").Split(';').Select(x => x.Trim()).Where(x => x != "").ToArray();
        }

        public static bool IsEmptyList(IEnumerable list)
        {
            return list == null || !list.Cast<object>().Any();
        }

        /// <summary>
        /// The placeholders of the config, overridden by those given to the cmdlet.
        /// </summary>
        public static Dictionary<string, string> ConvertHashtable(Dictionary<string, string> placeholders, Hashtable parameters)
        {
            var result = new Dictionary<string, string>(placeholders ?? new Dictionary<string, string>());
            foreach (DictionaryEntry entry in parameters ?? new Hashtable())
            {
                result[entry.Key.ToString()] = entry.Value?.ToString();
            }
            return result;
        }
    }
}
