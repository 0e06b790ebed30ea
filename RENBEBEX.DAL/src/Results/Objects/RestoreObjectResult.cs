/*
 * Holds a single int count of affected rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Objects
{
    #nullable disable
    public class RestoreObjectResult
    {
        public int lRowsAffected { get; set; }
    }
}
