/*
 * Join entity that pairs a udf group with a udf by their ids, with navigation properties to both
 * rows.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Entities
{
    [Table("tblUdfGroup_Udf")]
    public class tblUdfGroup_Udf
    {
        public int lUdfGroupId { get; set; }

        public int lUdfId { get; set; }

        public tblUdfGroup tblUdfGroup { get; set; }

        public tblUdf tblUdf { get; set; }
    }
}
