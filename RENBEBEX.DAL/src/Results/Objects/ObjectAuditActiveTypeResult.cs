/*
 * Pairs an object type id with a description.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Objects
{
    #nullable disable
    public class ObjectAuditActiveTypeResult
    {
        public int lObjectTypeID { get; set; }
        /// <summary>
        /// The description starts as an empty string, not null.
        /// </summary>
        public string sDescription { get; set; } = string.Empty;
    }
}
