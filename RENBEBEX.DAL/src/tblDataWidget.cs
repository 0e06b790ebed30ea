/*
 * A widget's data filter: a selection ID, text fields for sample points, variables, sources and
 * sites, an optional date range and audit columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblDataWidget")]
	public class tblDataWidget
	{
        [Key]
        public int lWidgetID { get; set; }
        public int lSelectionID { get; set; }
        public string sSamplePoints { get; set; }
        public string sVariables { get; set; }
        public string sSources { get; set; }
        public string sSites { get; set; }
        public DateTime? dtStart { get; set; }
        public DateTime? dtEnd { get; set; }
        public DateTime dtUpdate { get; set; }
        public int lUpdateUserID { get; set; }
        /// <summary>
        /// A plain int and not computed, so it is written on save and is 0 unless set.
        /// </summary>
        public int bDeleted { get; set; }
    }
}
