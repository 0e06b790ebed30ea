/*
 * Adds a string extension that returns a string's trailing characters.
 */
using System.Web;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.Extensions
{
    public static class Extensions
    {
        public static string Right(this string value, int length)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            // For example "abcdef".Right(3) gives "def"; a length of six or more returns the
            // string unchanged.
            return value.Length <= length ? value : value.Substring(value.Length - length);
        }
    }
}
