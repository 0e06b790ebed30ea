/*
 * Maps a second field log reporting view with the same six-part key and measurement columns as the
 * other field log view, but with other site observation columns such as Site_Comments,
 * Wind_Direction, Not_Monitored and LicenseNumber. Every observation column is a string, so
 * readings like Air_Pressure_mBar or Temp_C arrive as text.
 */
#pragma warning disable CS1591

namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class uvw_Report_FieldLog_Data_TelveLor
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Site_ID { get; set; }

        /// <summary>
        /// The view column name has a space after the underscore, so the attribute maps it to a
        /// property spelled with a double underscore.
        /// </summary>
        [Column("Site_ Long_Name")]
        [StringLength(50)]
        public string Site__Long_Name { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Sample_Point_ID { get; set; }

        [StringLength(50)]
        public string Sample_Point_Long_Name { get; set; }

        /// <summary>
        /// Sample_Date is a key part without DatabaseGenerated, unlike the integer key parts. A
        /// date-time key is matched on its full value, so two readings on the same day at different
        /// times stay distinct.
        /// </summary>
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
        public string Site_Comments { get; set; }

        [StringLength(200)]
        public string Weather { get; set; }

        [StringLength(200)]
        public string Ground_Conditions { get; set; }

        [StringLength(200)]
        public string Wind_Direction { get; set; }

        [StringLength(200)]
        public string Report_Completed_By { get; set; }

        [StringLength(200)]
        public string Not_Monitored { get; set; }

        [StringLength(200)]
        public string Damaged_or_Vandalised { get; set; }

        [StringLength(200)]
        public string Missing_Labels { get; set; }

        [StringLength(200)]
        public string Air_Pressure_mBar { get; set; }

        [StringLength(200)]
        public string Wind_Speed_mph { get; set; }

        [StringLength(200)]
        public string Temp_C { get; set; }

        [StringLength(100)]
        public string LicenseNumber { get; set; }
    }
}
