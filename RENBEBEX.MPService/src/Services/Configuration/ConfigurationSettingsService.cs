/*
 * Keeps database connection details in a JSON file at ConfigurationSettings.ConfigFileFullPath,
 * with each text field protected by ASP.NET Core Data Protection. SaveSecrets protects the given
 * connection strings and overwrites the file. LoadSecrets reads the file back, unprotects each
 * field and replaces the databases held in a ConfigurationSettings instance. Both build their
 * protector from ConfigurationSettings.AppName, so a file saved under one app name can only be
 * read under the same name.
 */
namespace RENBEBEX.MPService.Services.Configuration
{
	using RENBEBEX.MPService.Domain.Configuration;
	using RENBEBEX.MPService.Interfaces.Services.Configuration;
	using Microsoft.AspNetCore.DataProtection;
	using Newtonsoft.Json;
	using System.Collections.Generic;
	using System.Collections.Immutable;
	using System.IO;
	using System.Linq;

	public class ConfigurationSettingsService : IConfigurationSettingService
	{
		private readonly IDataProtectionProvider _dataProtectionProvider;

		public ConfigurationSettingsService(IDataProtectionProvider dataProtectionProvider)
		{
			this._dataProtectionProvider = dataProtectionProvider;
		}

		public void LoadSecrets(ConfigurationSettings configurationSettings)
		{
			IDataProtector protector = this._dataProtectionProvider.CreateProtector(ConfigurationSettings.AppName);
			// If the file is missing or deserializes to null, the given settings are left as they
			// were, databases included.
			if (File.Exists(ConfigurationSettings.ConfigFileFullPath))
			{
				SecretSettings? secrets = JsonConvert.DeserializeObject<SecretSettings>(File.ReadAllText(ConfigurationSettings.ConfigFileFullPath));
				if (secrets != null)
				{
					// Clearing first makes the file's list replace the held databases rather than
					// add to them. If an Unprotect call below throws, the method exits with the
					// databases cleared and only the earlier entries added.
					configurationSettings.ClearDatabases();

					ConnectionString[] connectionStrings = secrets.Databases.ToImmutableList().ToArray();
					for (int i = 0; i < connectionStrings.Length; i++)
					{
						ConnectionString connectionString = connectionStrings[i];
						connectionString.Server = this.Decrypt(protector, connectionString.Server!);
						connectionString.DatabaseName = this.Decrypt(protector, connectionString.DatabaseName!);
						connectionString.Username = this.Decrypt(protector, connectionString.Username!);
						connectionString.Password = this.Decrypt(protector, connectionString.Password!);
						connectionString.FriendlyName = this.Decrypt(protector, connectionString.FriendlyName!);
						configurationSettings.AddDatabase(connectionString);
					}
				}
			}
		}

		public void SaveSecrets(IEnumerable<ConnectionString> connectionStrings)
		{
			IDataProtector protector = this._dataProtectionProvider.CreateProtector(ConfigurationSettings.AppName);
			SecretSettings secrets = new SecretSettings();
			foreach (ConnectionString connectionString in connectionStrings)
			{
				// Every text field is protected with the same purpose LoadSecrets uses; UseWinAuth
				// is written as a plain value.
				secrets.Databases.Add(
					new ConnectionString
					{
						DatabaseName = protector.Protect(connectionString.DatabaseName!),
						Password = protector.Protect(connectionString.Password!),
						Server = protector.Protect(connectionString.Server!),
						Username = protector.Protect(connectionString.Username!),
						FriendlyName = protector.Protect(connectionString.FriendlyName!),
						UseWinAuth = connectionString.UseWinAuth
					}
				);
			}

			string json = JsonConvert.SerializeObject(secrets);
			string path = ConfigurationSettings.ConfigFileFullPath;
			File.WriteAllText(path, json!);
		}

		/// <summary>
		/// Null or empty values come back unchanged, so blank fields survive a load without an
		/// Unprotect call.
		/// </summary>
		private string Decrypt(IDataProtector protector, string value)
		{
			if (!string.IsNullOrEmpty(value))
			{
				value = protector.Unprotect(value);
			}
			return value;
		}
	}
}
