/*
 * Removes every occurrence of "Controller" from a name, not only the suffix.
 */
namespace RENBEBEX.PrinoNex.Services
{
    public static class NameHelper
    {
        public static string Controller(string fullName)
        {
            return fullName.Replace("Controller", string.Empty);
        }
    }
}
