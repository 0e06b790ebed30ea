/*
 * Request body to save a database connection: optional Id, display name, server, database name, a
 * Windows authentication flag, and optional username and password.
 */
namespace RENBEBEX.MPService.Models.Requests.Databases
{
    public class SaveDatabaseRequest
    {
        public Guid? Id { get; set; }
        public required string Database { get; set; }
        public required string DisplayName { get; set; }
        public bool IsWinAuth { get; set; }
        public required string Server { get; set; }
        public string? Username { get; set; }
        public string? Password { get; set; }
    }
}
