using RENBEBEX.MPService.Domain.Configuration;
using Microsoft.AspNetCore.DataProtection;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.IO;

namespace RENBEBEX.MPService.Infrastructure.ServiceCollectionExtensions;

public static class DataProtectionExtensions
{
	public static IServiceCollection AddProtection(this IServiceCollection services)
	{
		// A lifetime of 360,000 days, about 986 years, stops keys from rotating; DPAPI encrypts
		// keys at machine level, so the key files only decrypt on this machine.
		IDataProtectionBuilder builder = services.AddDataProtection()
			.SetDefaultKeyLifetime(TimeSpan.FromDays(360_000))
			.SetApplicationName(ConfigurationSettings.AppName);
		// DPAPI exists only on Windows; elsewhere the keys folder is protected by the file
		// system's own permissions, the data protection default off Windows.
		if (OperatingSystem.IsWindows())
			builder.ProtectKeysWithDpapi(true);
		builder.PersistKeysToFileSystem(new DirectoryInfo(ConfigurationSettings.KeysFolderPath));

		return services;
	}
}
