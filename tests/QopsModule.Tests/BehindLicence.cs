using System.Management.Automation;

namespace QopsModule.Tests;

/// <summary>
/// Begins a licensed job behind the licence check, which stays in force for every QOps-* cmdlet:
/// as a QopsCmdlet its BeginProcessing sets up Logger, Configurator, HookHelper and RootDir as for
/// the real cmdlet, and the script block (given this cmdlet as $args[0]) makes the call that the
/// real cmdlet makes right after LicenseHelper.CheckLicense. The same cmdlet as
/// ../shared/behind-licence.ps1 adds for tries.
/// </summary>
[Cmdlet("Invoke", "BehindLicence")]
public class InvokeBehindLicence : QopsCmdlet
{
    [Parameter(Mandatory = true, Position = 0)]
    public ScriptBlock Script { get; set; }

    protected override void ProcessRecord()
    {
        foreach (var item in Script.Invoke(this))
        {
            WriteObject(item);
        }
    }
}
