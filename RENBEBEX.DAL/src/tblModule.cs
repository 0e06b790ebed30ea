/*
 * Maps module rows keyed on both lModuleID and sModuleName; with no Table attribute, the table
 * name comes from context conventions.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class tblModule
    {
        [Key]
        [Column(Order = 0)]
        public int lModuleID { get; set; }

        /// <summary>
        /// Being part of the key, this name cannot be changed on a tracked entity.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string sModuleName { get; set; }

        public DateTime? dtDateAdded { get; set; }

        public DateTime? dtDateUpdated { get; set; }

        [StringLength(200)]
        public string sSupportURL { get; set; }
    }
}
