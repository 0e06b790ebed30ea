/*
 * Maps the AllowWindowsAuthentication app setting to an authentication type: false selects SQL
 * authentication and true selects Windows authentication.
 */
namespace RENBEBEX.PrinoNex.AppCode
{
    using System.Configuration;
    using RENBEBEX.BOL.EF_Repositories;

    public static class AuthenticationModeManager
    {
        public enum AuthenticationTypEnum
        {
            AllowSqlAuthentication = 0, 
            AllowWindowsAuthentication, 
            NoneAllowed
        }

        public static AuthenticationTypEnum GetAuthenticationType()
        {
            // bool.Parse accepts only "true" or "false" in any letter case, and throws when the
            // setting is missing or holds any other text.
            if (!bool.Parse(ConfigurationManager.AppSettings["AllowWindowsAuthentication"]))
            {
                return AuthenticationTypEnum.AllowSqlAuthentication;
            }

            if (bool.Parse(ConfigurationManager.AppSettings["AllowWindowsAuthentication"]))
            {
                return AuthenticationTypEnum.AllowWindowsAuthentication;
            }

            return AuthenticationTypEnum.NoneAllowed;
        }
    }
}
