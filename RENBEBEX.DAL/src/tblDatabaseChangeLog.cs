/*
 * Maps one logged database event in tblDatabaseChangeLog. Its primary key is all eight columns
 * taken together.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblDatabaseChangeLog")]
    public partial class tblDatabaseChangeLog
    {
        /// <summary>
        /// Column(Order) sets each column's place in the composite key, from 0 to 7. Key lookups
        /// such as Find need all eight values in that order. Two rows equal in every column would
        /// share one key.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int LogId { get; set; }
        [Key]
        [Column(Order = 1)]
        [StringLength(256)]
        public string DatabaseName { get; set; }
        [Key]
        [Column(Order = 2)]
        [StringLength(50)]
        public string EventType { get; set; }
        [Key]
        [Column(Order = 3)]
        [StringLength(256)]
        public string ObjectName { get; set; }
        [Key]
        [Column(Order = 4)]
        [StringLength(25)]
        public string ObjectType { get; set; }
        [Key]
        [Column(Order = 5)]
        public string SqlCommand { get; set; }
        [Key]
        [Column(Order = 6)]
        public System.DateTime EventDate { get; set; }
        [Key]
        [Column(Order = 7)]
        [StringLength(256)]
        public string LoginName { get; set; }
    }
}
