/*
 * Describes a configured database connection: display name, server, database, user name,
 * authentication mode, version and check state.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Databases
{
    public class DatabaseDetailsResponse
    {
        public int Id { get; set; }
        public string DisplayName { get; set; } = string.Empty;
        public string Server { get; set; } = string.Empty;
        public string Database { get; set; } = string.Empty;
        public string Username { get; set; } = string.Empty;
        public bool IsWinAuth { get; set; }
        /// <summary>
        /// The version string and IsCurrentVersion are separate values; nothing here derives one
        /// from the other.
        /// </summary>
        public string Version { get; set; } = string.Empty;
        public bool IsCurrentVersion { get; set; }
        public BOL.Domain.Infrastructure.CheckState State { get; set; }
    }
}
