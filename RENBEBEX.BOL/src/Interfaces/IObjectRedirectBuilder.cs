namespace RENBEBEX.BOL.Interfaces
{
    /// <summary>
    /// Returns the redirect URL for a given ObjectID identified by <see cref="IObjectRedirectBuilder.GetRedirect(int)"/>.
    /// </summary>
    public interface IObjectRedirectBuilder
    {
        /// <summary>
        /// Maps an object id to a redirect URL string.
        /// </summary>
        string GetRedirect(int id);
    }
}
