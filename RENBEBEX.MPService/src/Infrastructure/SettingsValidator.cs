using RENBEBEX.BOL.Extensions;
using RENBEBEX.MPService.Domain.Configuration;
using Microsoft.Extensions.Configuration;
using System;
using System.Linq;

namespace RENBEBEX.MPService.Infrastructure;

public static class SettingsValidator
{
	public static ConfigurationSettings Load(IConfiguration configuration)
	{
		// create a new instance of the ConfigurationSettings class
		ConfigurationSettings settings = new();

		// handle Urls
		string urls = configuration.GetValue<string>("Settings:Urls");
		// A missing or empty value falls back to one local HTTP address, so at least one URL is
		// always added.
		if (string.IsNullOrEmpty(urls))
		{
			urls = "http://localhost:5000";
		}
		settings.Urls.AddRange(urls.Split(";"));

		settings.IsHttps = settings.Urls.Any(x => x.ToUpperInvariant().StartsWith("HTTPS"));

		// if any urls do not start with http:// or https://:, then warn the person
		if (settings.Urls.Any(x => x.ToUpperInvariant().StartsWith("HTTPS://") is false && x.ToUpperInvariant().StartsWith("HTTP://") is false))
		{
			Console.WriteLine("### Error ### Invalid Url specified. Urls must begin with https:// or http://");
			foreach (string url in settings.Urls.Where(x => x.ToUpperInvariant().StartsWith("HTTPS://") is false && x.ToUpperInvariant().StartsWith("HTTP://") is false))
			{
				Console.WriteLine(url);
			}
			// No further settings are read once a bad URL is found.
			return null;
		}

		// Because GetIntValue treats a configured 0 like a missing key, zero can never be set for
		// these values.
		settings.MaximumConcurrentProcesses = GetIntValue(configuration, "Settings:MaximumConcurrentProcesses", settings.MaximumConcurrentProcesses);
		settings.MaximumConcurrentImports = GetIntValue(configuration, "Settings:MaximumConcurrentImports", settings.MaximumConcurrentImports);
		settings.FileImportTimeOutMinutes = GetIntValue(configuration, "Settings:FileImportTimeOutMinutes", settings.FileImportTimeOutMinutes);

		settings.EmailProcessorAlwaysNotifyMatchesSubject = GetStringValue(configuration, "Settings:EmailProcessorAlwaysNotifyMatchesSubject", settings.EmailProcessorAlwaysNotifyMatchesSubject);
		settings.EmailProcessorAlwaysNotifyNoMatchesSubject = GetStringValue(configuration, "Settings:EmailProcessorAlwaysNotifyNoMatchesSubject", settings.EmailProcessorAlwaysNotifyNoMatchesSubject);
		settings.EmailProcessorBodyHeader = GetStringValue(configuration, "Settings:EmailProcessorBodyHeader", settings.EmailProcessorBodyHeader);
		settings.EmailProcessorBodyMatches = GetStringValue(configuration, "Settings:EmailProcessorBodyMatches", settings.EmailProcessorBodyMatches);
		settings.EmailProcessorBodyNoMatches = GetStringValue(configuration, "Settings:EmailProcessorBodyNoMatches", settings.EmailProcessorBodyNoMatches);
		settings.EmailProcessorSenderMatchesSubject = GetStringValue(configuration, "Settings:EmailProcessorSenderMatchesSubject", settings.EmailProcessorSenderMatchesSubject);
		settings.EmailProcessorSenderNoMatchesSubject = GetStringValue(configuration, "Settings:EmailProcessorSenderNoMatchesSubject", settings.EmailProcessorSenderNoMatchesSubject);

		settings.WebFileMaxAgeInDays = GetIntValue(configuration, "Settings:WebFileMaxAgeInDays", settings.WebFileMaxAgeInDays);

		settings.ScheduledImporterTimeOutMinutes = GetIntValue(configuration, "Settings:ScheduledImporterTimeOutMinutes", settings.ScheduledImporterTimeOutMinutes);

		settings.TemporaryFileAgeInDays = GetIntValue(configuration, "Settings:TemporaryFileAgeInDays", settings.TemporaryFileAgeInDays);

		settings.DesktopLogAgeInDays = GetIntValue(configuration, "Settings:DesktopLogAgeInDays", settings.DesktopLogAgeInDays);

		return settings;
	}

	private static int GetIntValue(IConfiguration configuration, string keyPath, int defaultValue)
	{
		// A missing key reads as null; null and 0 both give the default, so 5 returns 5 while 0
		// returns defaultValue.
		return configuration.GetValue<int?>(keyPath) switch
		{
			null or 0 => defaultValue,
			var value => value.Value
		};
	}

	private static string GetStringValue(IConfiguration configuration, string keyPath, string defaultValue)
	{
		string value = configuration.GetValue<string>(keyPath);
		// Null and empty both fall back, so an empty value cannot clear a non-empty default, while
		// whitespace is kept as given.
		if (string.IsNullOrEmpty(value))
		{
			value = defaultValue;
		}

		return value;
	}
}
