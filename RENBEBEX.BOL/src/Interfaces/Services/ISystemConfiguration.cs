/*
 * Exposes read-only system settings, such as debug mode, single sign-on, registration and the
 * authentication mode. It also offers raw lookups of app settings by key, as a string or as a
 * boolean.
 */
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.BOL.Interfaces.Services
{
	public interface ISystemConfiguration
	{
		bool IsDebug { get; }

		bool IsSSOEnabled { get; }

		string RegisterApiKey { get; }

		bool TestLanguageAvailable { get; }

		bool AllowNonAdminsToCreateSelections { get; }

		AuthenticationMode GetAuthenticationMode();

		bool OnlineRegistrationEnabled { get; }

		string GetAppSetting(string keyName);
		bool GetAppSettingAsBoolean(string sKeyName);
	}
}
