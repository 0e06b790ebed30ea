/*
 * Holds page paths as constants; the leading ~ marks an application-relative path in ASP.NET.
 */
namespace RENBEBEX.PrinoNex.Domain
{
	public static class PageUrls
	{
        public const string AdministrationPage = "~/administration";
    }
}
