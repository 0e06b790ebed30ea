/*
 * A business area with a required name of at most 50 characters, an optional policy ID, an
 * optional parent area ID and a description. Neither ID has a navigation property.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblBusinessArea")]
    public class tblBusinessArea
    {
        [Key]
        public int lBusinessAreaID { get; set; }

        [Required]
        [StringLength(50)]
        public string sBusinessAreaName { get; set; }

        public int? lPolicyID { get; set; }

        public int? lBusinessAreaParentID { get; set; }

        [StringLength(200)]
        public string sDescription { get; set; }
    }
}
