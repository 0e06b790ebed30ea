/*
 * Maps one import field definition whose key spans seven columns: every property except
 * sLinkTable, sLinkField and sBoundfield. The numeric key parts are supplied by the application
 * rather than generated.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;

    public class tblImportField
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lImportID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lTableID { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(50)]
        public string sFieldName { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bRequired { get; set; }

        [Key]
        [Column(Order = 4)]
        [StringLength(50)]
        public string sDescription { get; set; }

        [StringLength(50)]
        public string sLinkTable { get; set; }

        [StringLength(50)]
        public string sLinkField { get; set; }

        [StringLength(50)]
        public string sBoundfield { get; set; }

        [Key]
        [Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lType { get; set; }

        /// <summary>
        /// bDeleted is part of the key, so rows that differ only in bDeleted 0 and 1 are distinct,
        /// and changing any key property changes which row the object denotes.
        /// </summary>
        [Key]
        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }
    }
}
