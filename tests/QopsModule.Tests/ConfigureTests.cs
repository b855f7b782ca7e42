using System.Diagnostics;
using System.Text;
using Newtonsoft.Json.Linq;

namespace QopsModule.Tests;

public class ConfigureTests
{
    /// <summary>
    /// Runs a command in the start's PowerShell (.tools/pwsh) on a terminal made by script(1),
    /// answering each prompt with its keys once the prompt is printed, and the terminal's cursor
    /// position queries as a terminal would.
    /// </summary>
    private static string RunOnTerminal(string workingFolder, string command, params (string Prompt, string Keys)[] answers)
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "QOps.slnx")))
        {
            root = Path.GetDirectoryName(root);
        }
        var pwsh = $"{Path.Combine(root, ".tools", "pwsh")} -NoProfile -Command \"Import-Module '{typeof(QopsCmdlet).Assembly.Location}'; {command}\"";
        var startInfo = new ProcessStartInfo("script", new[] { "-qfec", pwsh, "/dev/null" })
        {
            WorkingDirectory = workingFolder,
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        };
        using var process = Process.Start(startInfo);
        var output = new StringBuilder();
        var buffer = new char[4096];
        var next = 0;
        var deadline = DateTime.Now.AddSeconds(60);
        while (DateTime.Now < deadline)
        {
            var read = process.StandardOutput.ReadAsync(buffer, 0, buffer.Length);
            if (!read.Wait(TimeSpan.FromSeconds(10)) || read.Result == 0)
            {
                break;
            }
            var text = new string(buffer, 0, read.Result);
            output.Append(text);
            for (var i = text.IndexOf("\u001b[6n"); i >= 0; i = text.IndexOf("\u001b[6n", i + 1))
            {
                process.StandardInput.Write("\u001b[1;1R");
            }
            if (next < answers.Length && output.ToString().Contains(answers[next].Prompt))
            {
                output.Clear();
                Thread.Sleep(200);
                process.StandardInput.Write(answers[next++].Keys);
            }
            process.StandardInput.Flush();
        }
        process.WaitForExit(10000);
        Assert.Equal(answers.Length, next);
        return output.ToString();
    }

    [Fact]
    public void Configure_SavesTheAnswers()
    {
        using var session = new QopsSession();

        // Q gives the first hint, QlikSense; Tab goes through the hints to QlikView.
        RunOnTerminal(session.Repo, "QOps-Configure",
            ("Ignore list:", "*.qvw\r"), ("Filters list:", "App*\r"), ("working mode", "Q\t\t\t\r"),
            ("Reduce list:", "r*\r"), ("Set profile", "Dev\r"), ("as current", "yes\r"));

        var repository = JObject.Parse(File.ReadAllText(Path.Combine(session.Repo, ".qopsconfig")));
        Assert.Equal(("dev", "App*", "*.qvw", "r*"), ((string)repository["Profile"], (string)repository["Filter"], (string)repository["Ignore"], (string)repository["Reduce"]));
        var profile = JArray.Parse(File.ReadAllText(Path.Combine(session.ConfigFolder, ".qopsconfig"))).Single();
        Assert.Equal(("dev", (int)QopsMode.QlikView), ((string)profile["ProfileName"], (int)profile["Mode"]));
    }
}
