namespace RENBEBEX.BOL.Interfaces
{
    /// <summary>
    /// Connection details for one client database.
    /// </summary>
    public interface IDatabaseSettings
    {
        string ServerName { get; }
        string DatabaseName { get; }
        string Username { get; }
        /// <summary>
        /// Only needed when IsWinAuth is false.
        /// </summary>
        string Password { get; }
        bool IsWinAuth { get; }
        int DatabaseId { get; }

        /// <summary>
        /// Gets a value indicating whether this instance has connection string details.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has connection string details; otherwise, <c>false</c>.
        /// </value>
        bool HasConnectionStringDetails { get; }
    }
}
