/*
 * Maps each row of a report data set to one object holding a measured value with its selection,
 * suite, site, sample point, variable, unit and data source names, plus the sample coordinates and
 * selection dates. Seven properties, from lSelectionID through lDataID, are marked [Key], and
 * together, in their Column Order, they form the composite identity of a row. The rest are plain
 * columns. The declared string lengths bound what validation and mapping accept for each text
 * column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public partial class uvw_Report_009_Data_Basic_By_Suite
    {
        [StringLength(50)]
        public string Suite_Long_Name { get; set; }

        [StringLength(20)]
        public string Suite_Short_Name { get; set; }

        /// <summary>
        /// lSelectionID is the first of the seven key parts. DatabaseGeneratedOption.None tells the
        /// mapping that the store does not generate this value, so it always comes from the data.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        [StringLength(20)]
        public string Site_Short_Name { get; set; }

        /// <summary>
        /// The C# name has a double underscore because the mapped column name holds an underscore
        /// followed by a space, which a property name cannot contain.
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

        /// <summary>
        /// Easting and Northing are nullable, so a sample point without coordinates still loads,
        /// where a non-nullable property would fail on NULL.
        /// </summary>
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

        /// <summary>
        /// Data_Text_Value and Data_Value are separate nullable columns, so a row may carry a text
        /// result, a number, both or neither.
        /// </summary>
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

        /// <summary>
        /// lDataID is the last key part and, unlike the other ID key parts, is a long.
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
