using QopsModule.Helpers.License;

namespace QopsModule.Tests;

public class LicenceTests
{
    private const string Key = "ABCDE-12345-FGHIJ-67890";

    private static void WriteLicense(QopsSession session, int slot, string hardwareId)
    {
        var folder = Directory.CreateDirectory(LicenseHelper.GetLicenseFolder(slot)).FullName;
        File.WriteAllText(Path.Combine(folder, "license.lic"),
            $"<License><SerialNumber>{Key}</SerialNumber><Limits><Limit type=\"Activation\"><HardwareId>{hardwareId}</HardwareId></Limit></Limits></License>");
    }

    [Fact]
    public void SetLicense_IsStored_AndShownMasked()
    {
        using var session = new QopsSession();
        session.Run("QOps-SetMode QlikView");

        session.Run($"QOps-SetLicense {Key}");

        Assert.Equal(Key, File.ReadAllText(Path.Combine(session.ConfigFolder, "license.key")));
        Assert.Contains("License key: ABCD***************7890", session.Run("QOps-ShowDefault").Text);
    }

    [Theory]
    [InlineData("QOps-Activate -Value " + Key)]
    [InlineData("QOps-SetLicense " + Key + "; QOps-Activate -Additional")]
    public void Activate_IsRefusedByTheLicenceServer(string command)
    {
        using var session = new QopsSession();

        var result = session.Run(command);

        Assert.Equal(false, result.Single);
        Assert.Contains("The licence server refused Activate", result.Text);
        Assert.False(Directory.Exists(Path.Combine(session.ConfigFolder, "licenses")));
    }

    [Fact]
    public void Activate_Manual_WritesTheHardwareId()
    {
        using var session = new QopsSession();
        CustomMachineProfile.LicenseId = 1;

        Assert.Equal(CustomMachineProfile.GetHardwareId(), session.Run("QOps-Activate -Manual").Single);
        Assert.False(File.Exists(Path.Combine(session.Repo, ".qopsconfig")));
    }

    [Fact]
    public void Activate_WithEveryAllowedSlotActive_WritesFalse()
    {
        using var session = new QopsSession();
        CustomMachineProfile.LicenseId = 1;
        WriteLicense(session, 1, CustomMachineProfile.GetHardwareId());

        var result = session.Run($"QOps-Activate -Value {Key}");

        Assert.Equal(false, result.Single);
        Assert.Contains("Already activated maximum amount of parallel licenses", result.Text);
    }

    [Fact]
    public void Deactivate_IsRefusedByTheLicenceServer()
    {
        using var session = new QopsSession();
        session.Run($"QOps-SetLicense {Key}");
        CustomMachineProfile.LicenseId = 1;
        WriteLicense(session, 1, CustomMachineProfile.GetHardwareId());

        var text = session.Run("QOps-Deactivate").Text;

        Assert.Contains("The licence server refused Deactivate", text);
        Assert.DoesNotContain("License is deactivated", text);
        Assert.True(File.Exists(Path.Combine(LicenseHelper.GetLicenseFolder(1), "license.lic")));
    }

    [Fact]
    public void CheckLicense_WritesFalse_WithTheReason_NoLicenceOrAnUnsignedOne()
    {
        using var session = new QopsSession();
        session.Run($"QOps-SetLicense {Key}");

        var none = session.Run("QOps-CheckLicense");
        CustomMachineProfile.LicenseId = 1;
        WriteLicense(session, 1, CustomMachineProfile.GetHardwareId());
        var unsigned = session.Run("QOps-CheckLicense");

        Assert.Equal(new object[] { false, false }, new[] { none.Single, unsigned.Single });
        Assert.Contains("License is not valid: No license was found", none.Text);
        Assert.Contains("License is not valid: The public key is invalid", unsigned.Text);
    }

    [Theory]
    [InlineData("", "No license key is set")]
    [InlineData(Key, "License is not valid: No license was found")]
    public void LicensedCmdlet_StopsAtTheLicenceCheck(string key, string reason)
    {
        using var session = new QopsSession();
        session.Run($"QOps-SetMode QlikView; QOps-SetLicense '{key}'");
        var before = Directory.GetFileSystemEntries(session.Root, "*", SearchOption.AllDirectories).Where(x => !x.Contains(".local")).ToList();

        var result = session.Run("QOps-Apps");

        Assert.Empty(result.Objects);
        Assert.Contains(reason, Assert.Single(result.Errors));
        Assert.Equal(before, Directory.GetFileSystemEntries(session.Root, "*", SearchOption.AllDirectories).Where(x => !x.Contains(".local")).ToList());
    }

    [Fact]
    public void EmptyKey_IsAHarmlessMistake()
    {
        using var session = new QopsSession();

        var result = session.Run("QOps-SetLicense ''; QOps-Activate; QOps-CheckLicense");

        Assert.Equal(new object[] { false, false }, result.Objects.Select(x => x.BaseObject));
        Assert.Empty(result.Errors);
    }
}
