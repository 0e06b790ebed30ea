/*
 * Maps one selected data row for a basic report, joining site, sample point, variable, source and
 * sample type details for Entity Framework. Seven [Key] properties, ordered by Column Order from
 * lSelectionID to lDataID, form the composite key. The descriptive names, values and selection
 * dates are left out of the key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public class uvw_Report_005_Data_Basic
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        [StringLength(20)]
        public string Site_Short_Name { get; set; }

        /// <summary>
        /// The database column name contains a space, which a C# identifier cannot hold, so this
        /// attribute maps the property to that column by name.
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

        /// <summary>
        /// Data_Value is nullable and Data_Text_Value is a string, so a row can carry a text
        /// result, a number, both or neither.
        /// </summary>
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

        /// <summary>
        /// If two rows share all seven key values, Entity Framework materializes them as one
        /// tracked object, so these columns together must be unique in the source.
        /// </summary>
        [Key]
        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lDataID { get; set; }

        [StringLength(50)]
        public string SampleType { get; set; }

        [StringLength(50)]
        public string sSelectionStoreName { get; set; }
    }
}
