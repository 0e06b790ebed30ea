/*
 * Entity for a column filter entry, mapped to tblColumnFilter, naming a field and its display
 * name, a show flag and the functional area it belongs to.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblColumnFilter")]
    public partial class tblColumnFilter
    {
        [Key]
        public int lColumnFilterID { get; set; }
        [Required]
        [StringLength(200)]
        public string sFieldName { get; set; }
        [Required]
        [StringLength(200)]
        public string sDisplayName { get; set; }
        public int lFunctionalAreaID { get; set; }
        public bool bShow { get; set; }
    
        public virtual tblFunctionalArea tblFunctionalArea { get; set; }
    }
}
