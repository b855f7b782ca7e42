/*
 * PowerShell cmdlets under the QOps verb that update the locally saved configuration. Each one
 * loads the configuration with GetConfigOrConfigure and stops quietly if that returns null.
 * AddExtensions and AddApps copy the static filter values held on QopsShowExtensions and
 * QopsGetApps into the configuration, so those values are whatever they hold when the cmdlet runs,
 * and then save it. ClearFilters resets the app filter, and LeaseLicense replaces the stored
 * license key with one leased through the Qlik Sense actions.
 */
namespace QopsModule
{
	using System;
	using QopsModule.Helpers;
	using QopsModule.Helpers.License;
	using System.IO;
	using Newtonsoft.Json;
	using Qlik.Sense.Client;
	using Qlik.Sense.JsonRpc;

	public partial class QopsModuleCommands
	{
		public QopsModuleCommands()
		{
		}

		[System.Management.Automation.Cmdlet("QOps", "AddExtensions")]
		[System.Management.Automation.OutputType(typeof(object))]
		public class QopsAddExtensions : QopsCmdlet
		{
			[System.Management.Automation.Parameter(Mandatory = false)]
			public QopsMode? Mode;

			private bool _noAppend;
			/// <summary>
			/// The switch is kept as a plain bool field, so the append check below can test it
			/// directly.
			/// </summary>
			[System.Management.Automation.Parameter(Mandatory = false)]
			public System.Management.Automation.SwitchParameter NoAppend 
			{
				get => (System.Management.Automation.SwitchParameter)_noAppend;
				set => _noAppend = value;
			}

			protected override void BeginProcessing()
			{
				base.BeginProcessing();
			}

			protected override void EndProcessing()
			{
			}

			/// <summary>
			/// PowerShell calls this once per pipeline input object, or once when there is no
			/// pipeline input, so each call reloads and resaves the configuration.
			/// </summary>
			protected override void ProcessRecord()
			{
				try
				{
					QopsConfig config = Configurator.GetConfigOrConfigure();
					if (config == null) return;

					var licKey = Configurator.LicenseKey ?? "";
					
					LicenseHelper.CheckLicense(Configurator.LicenseKey);

					// When -Mode is omitted, it takes the mode stored in the configuration.
					if (Mode == null)
					{
						Mode = config.Mode;
					}

					// The old filter is captured before it is overwritten so it can be appended.
					// For example, an old "A" and a new "B" give "B;A", while -NoAppend gives just
					// "B".
					var savedFilter = config.ExtensionsFilter;
					config.ExtensionsFilter = QopsModule.QopsModuleCommands.QopsShowExtensions.SavedFilter;

					// When NoAppend is not set and an earlier extensions filter exists, it is kept
					// after the new one, joined by ";", unless either is "*" (no filter).
					if (!_noAppend && !string.IsNullOrEmpty(savedFilter) && config.ExtensionsFilter != "*" && savedFilter != "*")
					{
						config.ExtensionsFilter += ";" + savedFilter;
					}

					// Saving is the last step in the try block, so any exception thrown earlier
					// leaves the stored configuration unchanged.
					Configurator.SaveLocalConfig(config, false);
				}
				catch (Exception ex)
				{
					ShowError(ex);
				}
			}
		}


		[System.Management.Automation.Cmdlet("QOps", "ClearFilters")]
		[System.Management.Automation.OutputType(typeof(object))]
		public class QopsClearFilters : QopsCmdlet
		{
			private bool _noAppend;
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
					QopsConfig config = Configurator.GetConfigOrConfigure();
					if (config == null) return;

					LicenseHelper.CheckLicense(Configurator.LicenseKey ?? "");

					// "*" is the value the add commands read as "no filter": the next AddApps
					// starts a new list instead of appending to it.
					config.Filter = "*";

					// Only Filter is reset here; ExtensionsFilter keeps its value.
					Configurator.SaveLocalConfig(config, false);

				}
				catch (Exception ex)
				{
					// Unlike the other commands, this one reports failures through the logger
					// (full exception at debug, message at error) instead of ShowError.
					Logger.LogDebug(ex);
					Logger.LogError(ex.Message);
				}
			}
		}

		[System.Management.Automation.Cmdlet("QOps", "AddApps")]
		[System.Management.Automation.OutputType(typeof(object))]
		public class QopsSetApps : QopsCmdlet
		{
			[System.Management.Automation.Parameter(Mandatory = false)]
			public QopsMode? Mode;

			private bool _noAppend;
			[System.Management.Automation.Parameter(Mandatory = false)]
			public System.Management.Automation.SwitchParameter NoAppend
			{
				get => (System.Management.Automation.SwitchParameter)_noAppend;
				set => _noAppend = value;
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
					QopsConfig config = Configurator.GetConfigOrConfigure();
					if (config == null) return;

					var licKey = Configurator.LicenseKey ?? "";

					LicenseHelper.CheckLicense(Configurator.LicenseKey);

					if (Mode == null)
					{
						Mode = config.Mode;
					}

					// With an old "X;Y" and a new "Z", the saved filter becomes "Z;X;Y".
					var savedFilter = config.Filter;
					config.Filter = QopsModule.QopsModuleCommands.QopsGetApps.SavedApps;

					// The check runs after the assignment, so a new filter of "*" is never joined
					// to the old list, nor a new one to an old "*" (no filter, as ClearFilters
					// leaves it); otherwise the old filter is kept after the new one, joined by ";".
					if (!_noAppend && !string.IsNullOrEmpty(savedFilter) && config.Filter != "*" && savedFilter != "*")
					{
						config.Filter += ";" + savedFilter;
					}

					// Two or more saved apps force SkipExtensions on. A count of zero or one
					// leaves the existing setting untouched rather than resetting it to false.
					if (QopsModule.QopsModuleCommands.QopsGetApps.SavedAppsCount >= 2)
					{
						Logger.LogInformation("Found more than one app. SkipExtensions setting is set to true");
						config.SkipExtensions = true;
					}

					Configurator.SaveLocalConfig(config, false);
				}
				catch (Exception ex)
				{
					ShowError(ex);
				}
			}
		}

		[System.Management.Automation.Cmdlet("QOps", "LeaseLicense")]
		[System.Management.Automation.OutputType(typeof(object))]
		public class QopsLeaseLicense : QopsCmdlet
		{
			protected override void BeginProcessing()
			{
				base.BeginProcessing();
			}

			protected override void ProcessRecord()
			{
				try
				{
					QopsConfig config = Configurator.GetConfigOrConfigure();
					if (config == null) return;

					// Both guards log and return without changing anything: leasing needs
					// QlikSense mode and QopsProxyViaAzureAD authentication.
					if (config.Mode != QopsMode.QlikSense)
					{
						Logger.LogInformation("License leasing available only in QlikSense mode");
						return;
					}

					if (config.QlikSenseAuthMode != QlikSenseAuthMode.QopsProxyViaAzureAD)
					{
						Logger.LogInformation("License leasing available only in QopsProxy authentication mode");
						return;
					}

					QlikSenseActions actions = QlikActionsFactory.Create(config.Mode, config, this, Logger) as QlikSenseActions;

					// deactivate current license
					try
					{
						// Deactivation works on the key currently stored in the configuration, so
						// it must run before SetLicense overwrites that key.
						LicenseHelper.Key = Configurator.GetLicense();
						LicenseHelper.Deactivate();
					}
					catch(Exception ex)
					{
						Logger.LogDebug(ex.ToString());
						// do not worry if license can't be deactivated
					}
					// new lease
					try
					{
						var newKey = actions.LeaseLicense();
						// The stored key is replaced only after LeaseLicense returns. If leasing
						// throws, the old key stays in the configuration and the error is logged
						// here, so it never reaches the outer ShowError.
						Configurator.SetLicense(newKey);

						Logger.LogInformation("License leased. Now you can activate it");
					}
					catch (Exception ex)
					{
						Logger.LogException(ex);
						return;
					}
				}
				catch (Exception ex)
				{
					ShowError(ex);
				}
			}
		}
	}
}
