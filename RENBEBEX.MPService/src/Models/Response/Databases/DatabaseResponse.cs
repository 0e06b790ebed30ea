/*
 * Database connection details returned to callers, with version, whether it is current, and a
 * check state. It has a username field but no password field.
 */
using RENBEBEX.BOL.Domain.Infrastructure;

namespace RENBEBEX.MPService.Models.Response.Databases
{
    public class DatabaseResponse
    {
        public Guid Id { get; set; }
        public required string DisplayName { get; set; }
        public required string Server { get; set; }
        public required string Database { get; set; }
        public string? Username { get; set; }
        public bool IsWinAuth { get; set; }
        public bool IsCurrentVersion { get; set; }
        public required string Version { get; set; }
        public CheckState State { get; set; }
    }
}
