/*
 * Maps tblSpecial rows. DatabaseGeneratedOption.None means the database does not generate the key,
 * so every insert must set lSpecialID itself, and a repeated value is rejected by the primary key.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblSpecial")]
    public class tblSpecial
    {
        [Key]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int lSpecialID { get; set; }
        [StringLength(50)]
        public string sName { get; set; }
        public int lVisible { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
    }
}
