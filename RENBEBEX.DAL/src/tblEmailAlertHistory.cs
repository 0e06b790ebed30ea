/*
 * Maps tblEmailAlertHistory, which carries the same columns as tblEmailAlert except sXSL, plus its
 * own key. lEmailAlertID is a required int with no navigation, so the class declares no link back
 * to the alert.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblEmailAlertHistory")]
    public partial class tblEmailAlertHistory
    {
        [Key]
        public int lEmailAlertHistoryID { get; set; }
        public int lEmailAlertID { get; set; }
        [StringLength(100)]
        public string sAlertName { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        public Nullable<bool> bEmailAddressInFiles { get; set; }
        /// <summary>
        /// A nullable bool without the Computed marking that bDeleted has in tblEmailAlert, so EF
        /// writes whatever value is assigned.
        /// </summary>
        public Nullable<bool> bDeleted { get; set; }
        public Nullable<bool> bSiteSpecificEmails { get; set; }
        public Nullable<bool> bSecondarySiteSpecificEmails { get; set; }
        public Nullable<bool> bTertiarySiteSpecificEmails { get; set; }
        public Nullable<int> lSelectionID { get; set; }
        [StringLength(200)]
        public string sReport { get; set; }
        [StringLength(10)]
        public string sReportExportFormat { get; set; }
        [StringLength(1000)]
        public string sPreReportActions { get; set; }
        [StringLength(1000)]
        public string sExportLocation { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<bool> bAllAutoImports { get; set; }
    }
}
