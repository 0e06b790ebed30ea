/*
 * Maps rows of the by-group report view. Each row holds a sample-point group's long and short
 * names, followed by the sample, variable, value and data-source columns also found in
 * uvw_Report_006_Data_Extended, without its Level_* columns. Unlike the Extended classes it has no
 * Column(Order) attributes. Properties map to view columns by name, except Site__Long_Name.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    /// <summary>
    /// This maps the by-group report view. It is keyless, so a sample point that appears in
    /// several groups yields one entity per group row.
    /// </summary>
    [Keyless]
    public class uvw_Report_008_Data_Basic_by_Grp
    {
        /// <summary>
        /// Both group names are nullable strings, limited to 50 and 20 characters. A row whose
        /// group columns are NULL still materializes.
        /// </summary>
        [StringLength(50)]
        public string Spt_Grp_Long_Name { get; set; }

        [StringLength(20)]
        public string Spt_Grp_Short_Name { get; set; }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        [StringLength(20)]
        public string Site_Short_Name { get; set; }

        /// <summary>
        /// The attribute string, with its space after the underscore, must match the view column
        /// exactly. The property name can be renamed without affecting the mapping.
        /// </summary>
        [Column("Site_ Long_Name")]
        [StringLength(50)]
        public string Site__Long_Name { get; set; }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Sample_Point_ID { get; set; }

        [StringLength(20)]
        public string Sample_Point_Short_Name { get; set; }

        [StringLength(50)]
        public string Sample_Point_Long_Name { get; set; }

        public double? Easting { get; set; }

        public double? Northing { get; set; }

        /// <summary>
        /// Sample_Date, the int ids and lDataID are non-nullable, so a NULL in any of them makes
        /// reading that row fail.
        /// </summary>
        public DateTime Sample_Date { get; set; }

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

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Site_ID { get; set; }

        /// <summary>
        /// lDataID is a long rather than an int. It must stay 64-bit to match the view
        /// column.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lDataID { get; set; }

        [StringLength(50)]
        public string SampleType { get; set; }

        [StringLength(50)]
        public string sSelectionStoreName { get; set; }
    }
}
