/*
 * Entity Framework entity for rows of the tblTarget table. Each property maps to a column of the
 * same name, and the attributes set the key, the required values and the maximum string lengths.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblTarget")]
    public class tblTarget
    {
        [Key]
        public int lTargetID { get; set; }
        /// <summary>
        /// Validation fails for a null or empty name, or for one longer than 50 characters: a
        /// 51-character name is rejected.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string sName { get; set; }
        public int lVariableID { get; set; }
        public System.DateTime dtStart { get; set; }
        public System.DateTime dtEnd { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public int lUpdateUserID { get; set; }
        public System.DateTime dtActiveFrom { get; set; }
        public byte yCycle { get; set; }
        public byte yCycleFrom { get; set; }
        public byte yCycleTo { get; set; }
        public Nullable<float> dBarLevel { get; set; }
        /// <summary>
        /// Comments may be null because the property has no Required attribute, but they are capped
        /// at 1024 characters.
        /// </summary>
        [StringLength(1024)]
        public string sComments { get; set; }
        public byte yRuleMethod { get; set; }
        public float dAdjustAmount { get; set; }
        public bool bDeleted { get; set; }
    }
}
