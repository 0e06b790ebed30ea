/*
 * Optional status and message returned after a database update.
 */
using RENBEBEX.BOL.Domain.Enums.Databases;

namespace RENBEBEX.MPService.Models.Responses.Databases
{
    public class DatabaseUpdateResponse
    {
        public DatabaseStatus? Status { get; set; }
        public string? Message { get; set; }
    }
}
