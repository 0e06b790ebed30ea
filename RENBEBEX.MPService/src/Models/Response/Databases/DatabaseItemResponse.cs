/*
 * Describes one database with its name, version, type and error text, plus a nested list of other
 * databases of the same shape.
 */
using RENBEBEX.MPService.Domain.Enums.Databases;

namespace RENBEBEX.MPService.Models.Response.Databases
{
    public class DatabaseItemResponse
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Version { get; set; } = string.Empty;
        public string ErrorMessage { get; set; } = string.Empty;
        public DatabaseType DatabaseType { get; set; }
        /// <summary>
        /// Get-only and created empty, so callers fill it by adding items rather than replacing the
        /// collection.
        /// </summary>
        public ICollection<DatabaseItemResponse> LinkedDatabases { get; } = [];
        public bool Linked { get; set; }
    }
}
