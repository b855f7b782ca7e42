using System;
using System.IO;

namespace QopsModule.Helpers
{
    /// <summary>
    /// Writes messages to the console through the PowerShell host and appends them to a daily log
    /// file under LocalApplicationData/Qops. Safe to call from several threads.
    /// </summary>
    public class Logger
    {
        private static readonly object _lock = new object();

        private readonly QopsCmdlet _cmdlet;

        public Logger(QopsCmdlet cmdlet)
        {
            _cmdlet = cmdlet;
        }

        public static string LogDirectory
        {
            get
            {
                var localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify);
                return Path.Combine(localAppData, "Qops");
            }
        }

        public void LogInformation(object message = null)
        {
            Write("INFO", message, ui => ui.WriteLine(message?.ToString()));
        }

        /// <summary>
        /// Shown on the console only with -Verbose; always written to the log file.
        /// </summary>
        public void LogDebug(object message)
        {
            Write("DEBUG", message, ui =>
            {
                if (_cmdlet.Verbose)
                {
                    ui.WriteVerboseLine(message?.ToString());
                }
            });
        }

        public void LogError(object message)
        {
            Write("ERROR", message, ui => ui.WriteErrorLine(message?.ToString()));
        }

        /// <summary>
        /// The message goes to the console; the whole exception goes to the log file.
        /// </summary>
        public void LogException(Exception exception)
        {
            LogError(exception.Message);
            LogDebug(exception);
        }

        private void Write(string level, object message, Action<System.Management.Automation.Host.PSHostUserInterface> toConsole)
        {
            lock (_lock)
            {
                var ui = _cmdlet.Host?.UI;
                if (ui != null)
                {
                    toConsole(ui);
                }
                Directory.CreateDirectory(LogDirectory);
                var logFile = Path.Combine(LogDirectory, $"qops-{DateTime.Now:yyyy-MM-dd}.log");
                var line = $"{DateTime.Now:HH:mm:ss.fff} {level} {message}{Environment.NewLine}";
                File.AppendAllText(logFile, line);
            }
        }
    }
}
