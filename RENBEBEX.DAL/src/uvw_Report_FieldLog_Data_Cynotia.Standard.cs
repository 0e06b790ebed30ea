/*
 * Maps a reporting view of field log data: each row pairs one measured value for a selection,
 * site, sample point, date, variable and data source with free-text field notes such as weather,
 * equipment and operator. All field-note columns are strings of up to 200 characters, so readings
 * like pressure or temperature arrive as text.
 */
#pragma warning disable CS1591

namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class uvw_Report_FieldLog_Data_Cynotia
    {
        /// <summary>
        /// Six properties carry [Key], ordered 0 to 5, and together identify a row. Data_Value and
        /// the field-note columns are outside the key, so rows that differ only in those columns
        /// would collapse into one entity.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Site_ID { get; set; }

        [Column("Site_ Long_Name")]
        [StringLength(50)]
        public string Site__Long_Name { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Sample_Point_ID { get; set; }

        [StringLength(50)]
        public string Sample_Point_Long_Name { get; set; }

        [Key]
        [Column(Order = 3)]
        public DateTime Sample_Date { get; set; }

        [Key]
        [Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Variable_ID { get; set; }

        [StringLength(20)]
        public string Variable_Short_Name { get; set; }

        [StringLength(50)]
        public string Unit { get; set; }

        [StringLength(200)]
        public string Data_Text_Value { get; set; }

        [Key]
        [Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Data_Source_ID { get; set; }

        public double? Data_Value { get; set; }

        [StringLength(200)]
        public string Weather { get; set; }

        [StringLength(200)]
        public string Equipment { get; set; }

        [StringLength(200)]
        public string Calibration { get; set; }

        [StringLength(200)]
        public string Operator { get; set; }

        /// <summary>
        /// Column names that contain spaces and brackets are mapped explicitly, because the
        /// property names replace those characters with underscores.
        /// </summary>
        [Column("Atmospheric Pressure (mb)")]
        [StringLength(200)]
        public string Atmospheric_Pressure__mb_ { get; set; }

        [Column("Wind Speed")]
        [StringLength(200)]
        public string Wind_Speed { get; set; }

        [Column("Ground Conditions")]
        [StringLength(200)]
        public string Ground_Conditions { get; set; }

        [Column("Atmospheric Temperature (C)")]
        [StringLength(200)]
        public string Atmospheric_Temperature__C_ { get; set; }
    }
}
