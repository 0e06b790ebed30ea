namespace RENBEBEX.BOL.Domain.Infrastructure
{
    /// <summary>
    /// The names must match the client-side script that reads the cookie and sends the header on
    /// each request.
    /// </summary>
    public static class XsrfKeys
    {
        /// <summary>
        /// Name of the cookie.
        /// </summary>
        public const string CookieName = "XSRF-TOKEN";

        /// <summary>
        /// Name of the header.
        /// </summary>
        public const string HeaderName = "X-XSRF-TOKEN";
    }
}
