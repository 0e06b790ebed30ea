/*
 * Maps tblFilterUdfMapping: ties a filter ID to a UDF ID with a required value of at most 50
 * characters; no navigation properties are declared.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblFilterUdfMapping")]
    public partial class tblFilterUdfMapping
    {
        [Key]
        public int lMappingId { get; set; }

        public int lFilterId { get; set; }

        public int lUdfId { get; set; }

        [Required]
        [StringLength(50)]
        public string sValue { get; set; }
    }
}
