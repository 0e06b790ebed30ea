/*
 * Maps database tables to Entity Framework entity classes through data annotations, so that a
 * context can query and save rows through these classes. Most classes have composite keys: every
 * property marked Key is part of the key, and the Column Order values set the order of the key
 * columns. Properties marked DatabaseGenerated None take their values from the application, not
 * from the store. StringLength limits set the column lengths and are checked by Entity Framework
 * validation when saving.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace RENBEBEX.DAL
{
    /// <summary>
    /// A row is identified by the six Key properties together, so two rows are the same entity only
    /// when all six values match.
    /// </summary>
    public class mpvw_Contact_Sources
    {
        /// <summary>
        /// Order values only need to sort the key columns; the sequence here is 0, 1, 2, 3, 4, 6,
        /// and that order is used wherever the key is given by position, for example in Find.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lGrantedContactID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSourceID { get; set; }

        /// <summary>
        /// Not part of the key, so it may be null, and values longer than 50 characters fail
        /// validation on save.
        /// </summary>
        [StringLength(50)]
        public string sName { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lUpdateUserID { get; set; }

        public DateTime? dtUpdate { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lContactID { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        [Key]
        [Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }

        /// <summary>
        /// This key column has no DatabaseGenerated attribute, unlike the other key columns of this
        /// class.
        /// </summary>
        [Key]
        [Column(Order = 6)]
        public bool bPreset { get; set; }

        [StringLength(100)]
        public string sUDF1 { get; set; }

        [StringLength(100)]
        public string sUDF2 { get; set; }

        [StringLength(100)]
        public string sUDF3 { get; set; }

        [StringLength(100)]
        public string sUDF4 { get; set; }

        [StringLength(100)]
        public string sUDF5 { get; set; }
    }

    /// <summary>
    /// Column renamed to Number1 to avoid naming conflict with class name Number.
    /// </summary>
    public class Number
    {
        /// <summary>
        /// The property name cannot be Number inside a class named Number, so Column maps it back
        /// to the Number column.
        /// </summary>
        [Key]
        [Column("Number")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Number1 { get; set; }
    }

    /// <summary>
    /// EF entity for table tblActivityCode.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tblActivityCode")]
    public class tblActivityCode
    {
        /// <summary>
        /// Key columns include the code text and description, so changing either of them means a
        /// different key, not an update of the same row.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int ActivityCodeKey { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(10)]
        public string ActivityCode { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(250)]
        public string ActivityCodeDescription { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int DaysToArchiveAfter { get; set; }
    }

    /// <summary>
    /// EF entity for table tblActivityLog.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tblActivityLog")]
    public class tblActivityLog
    {
        /// <summary>
        /// All ten columns make up the key, so a row is matched only by every logged value
        /// together.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int ActivityLogKey { get; set; }

        [Key]
        [Column(Order = 1)]
        public DateTime EventDateTime { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(50)]
        public string UserName { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int UserKey { get; set; }

        [Key]
        [Column(Order = 4)]
        [StringLength(100)]
        public string DatabaseName { get; set; }

        [Key]
        [Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int DatabaseKey { get; set; }

        [Key]
        [Column(Order = 6)]
        [StringLength(100)]
        public string ServerName { get; set; }

        [Key]
        [Column(Order = 7)]
        [StringLength(100)]
        public string DatabaseDescription { get; set; }

        [Key]
        [Column(Order = 8)]
        [StringLength(250)]
        public string Description { get; set; }

        [Key]
        [Column(Order = 9)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ActivityCodeKey { get; set; }
    }

    /// <summary>
    /// EF entity for table tblAdditionalDataHistory.
    /// </summary>
    [Table("tblAdditionalDataHistory")]
    public class tblAdditionalDataHistory
    {
        /// <summary>
        /// As the only key and an int with no DatabaseGenerated setting, Entity Framework treats it
        /// as store-generated by convention.
        /// </summary>
        [Key]
        public int lAdditionalHistoryID { get; set; }

        public int lAdditionalID { get; set; }

        /// <summary>
        /// Required together with StringLength means that a null or empty value, or one longer than
        /// 50 characters, fails validation before the insert.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string sObject { get; set; }

        /// <summary>
        /// The nullable types from here on map to columns that allow NULL.
        /// </summary>
        public int? lAdditionalTypeID { get; set; }

        [StringLength(50)]
        public string sValue { get; set; }

        public int? lUpdateUserID { get; set; }

        public DateTime? dtUpdate { get; set; }

        public int? lVisible { get; set; }

        public int? bDeleted { get; set; }
    }
}
