/*
 * Supplies the fixed relative URL prefix "/api" through a static property.
 */
namespace RENBEBEX.PrinoNex
{
    public sealed class WebApiConfig
    {
        public static string UrlPrefixRelative
        {
            get { return "/api"; }
        }
    }
}
