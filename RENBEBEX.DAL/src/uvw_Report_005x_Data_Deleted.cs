/*
 * Maps report rows with the same columns and seven-part key as
 * uvw_Report_005v_Data_Basic_VariableOrder, without lVariableOrder, for Entity Framework. Every
 * property outside the key is descriptive and may be null or free text, and the string properties
 * are bounded by [StringLength].
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class uvw_Report_005x_Data_Deleted
    {
        /// <summary>
        /// DatabaseGeneratedOption.None on each integer key part means the values come with the
        /// source rows and are not generated by the database.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }
        [StringLength(20)]
        public string Site_Short_Name { get; set; }
        /// <summary>
        /// The column name has a space that the property cannot carry, so the column is mapped by
        /// name here.
        /// </summary>
        [Column("Site_ Long_Name")]
        [StringLength(50)]
        public string Site__Long_Name { get; set; }
        [Key]
        [Column(Order = 1)]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int Sample_Point_ID { get; set; }
        [StringLength(20)]
        public string Sample_Point_Short_Name { get; set; }
        [StringLength(50)]
        public string Sample_Point_Long_Name { get; set; }
        public Nullable<double> Easting { get; set; }
        public Nullable<double> Northing { get; set; }
        /// <summary>
        /// Sample_Date is in the key, so rows for one sample point and variable on different dates
        /// are separate entities.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        public System.DateTime Sample_Date { get; set; }
        [Key]
        [Column(Order = 3)]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int Variable_ID { get; set; }
        [StringLength(1000)]
        public string Variable_Short_Name { get; set; }
        [StringLength(1000)]
        public string Variable_Long_Name { get; set; }
        [StringLength(50)]
        public string Unit { get; set; }
        [StringLength(200)]
        public string Data_Text_Value { get; set; }
        public Nullable<double> Data_Value { get; set; }
        [Key]
        [Column(Order = 4)]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int Data_Source_ID { get; set; }
        [StringLength(50)]
        public string Data_Source_Name { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        [StringLength(50)]
        public string sSampleRef { get; set; }
        public Nullable<System.DateTime> Selection_Start_Date { get; set; }
        public Nullable<System.DateTime> Selection_End_Date { get; set; }
        [Key]
        [Column(Order = 5)]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int Site_ID { get; set; }
        /// <summary>
        /// Rows that share all seven key values would come back as one tracked object, so the
        /// combination must be unique in the source.
        /// </summary>
        [Key]
        [Column(Order = 6)]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public long lDataID { get; set; }
    }
}
