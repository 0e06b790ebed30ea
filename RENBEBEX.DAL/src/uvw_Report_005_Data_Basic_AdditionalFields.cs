/*
 * Maps each row of the report view it is bound to onto one object carrying selection, site, sample
 * point, sample, variable, value, data-source, batch and lab fields. Eight [Key] properties,
 * ordered 0 to 7 through Column(Order), form a composite key, so tracked rows resolve to one
 * entity only when all eight values match. Every other column is a nullable value or a
 * length-limited string.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public class uvw_Report_005_Data_Basic_AdditionalFields
    {
        /// <summary>
        /// Key parts are ordered by Column(Order), not by where they sit in the class. Adding or
        /// removing a [Key] changes which view rows collapse into one entity.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        [StringLength(20)]
        public string Site_Short_Name { get; set; }

        /// <summary>
        /// The view column's name has a space after the underscore, which a C# identifier cannot
        /// hold. This string must match the column exactly, while the property itself may be
        /// renamed.
        /// </summary>
        [Column("Site_ Long_Name")]
        [StringLength(50)]
        public string Site__Long_Name { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Sample_Point_ID { get; set; }

        [StringLength(20)]
        public string Sample_Point_Short_Name { get; set; }

        [StringLength(50)]
        public string Sample_Point_Long_Name { get; set; }

        public double? Easting { get; set; }

        public double? Northing { get; set; }

        /// <summary>
        /// Sample_Date is the only non-integer key part and the only one without
        /// DatabaseGenerated(None). A NULL date cannot fill this non-nullable DateTime, so reading
        /// that row fails.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        public DateTime Sample_Date { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Variable_ID { get; set; }

        [StringLength(1000)]
        public string Variable_Short_Name { get; set; }

        [StringLength(1000)]
        public string Variable_Long_Name { get; set; }

        [StringLength(50)]
        public string Unit { get; set; }

        [StringLength(200)]
        public string Data_Text_Value { get; set; }

        public double? Data_Value { get; set; }

        [Key]
        [Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Data_Source_ID { get; set; }

        [StringLength(50)]
        public string Data_Source_Name { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        [StringLength(50)]
        public string sSampleRef { get; set; }

        public DateTime? Selection_Start_Date { get; set; }

        public DateTime? Selection_End_Date { get; set; }

        [Key]
        [Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Site_ID { get; set; }

        [Key]
        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lBatchID { get; set; }

        [Key]
        [Column(Order = 7)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSampleTypeID { get; set; }

        public DateTime? AnalysisDate { get; set; }

        public double? DetectionLimit { get; set; }

        [StringLength(50)]
        public string TestMethod { get; set; }

        public double? Uncertainty { get; set; }

        [StringLength(10)]
        public string DataQualifier { get; set; }

        [StringLength(100)]
        public string UserDefined_DataField_1 { get; set; }

        [StringLength(100)]
        public string UserDefined_DataField_2 { get; set; }

        [StringLength(100)]
        public string UserDefined_DataField_3 { get; set; }

        [StringLength(100)]
        public string UserDefined_DataField_4 { get; set; }

        [StringLength(100)]
        public string UserDefined_DataField_5 { get; set; }

        [StringLength(500)]
        public string sFileName { get; set; }

        [StringLength(50)]
        public string sLabRef { get; set; }
    }
}
