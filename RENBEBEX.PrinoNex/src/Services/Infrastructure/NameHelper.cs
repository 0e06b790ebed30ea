/*
 * Removes every "Controller" occurrence, so "HomeController" becomes "Home".
 */
namespace RENBEBEX.PrinoNex.Services.Infrastructure
{
    public static class NameHelper
    {
        public static string Controller(string fullName)
        {
            return fullName.Replace("Controller", string.Empty);
        }
    }
}
