/*
 * Entity holding one name/value setting pair as two required strings of up to 50 characters each.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    
    public partial class tblCalcOption
    {
        [Key]
        public int lCalcOptionID { get; set; }
        [Required]
        [StringLength(50)]
        public string sSetting { get; set; }
        [Required]
        [StringLength(50)]
        public string sValue { get; set; }
    }
}
