/*
 * Maps an email alert in tblEmailAlert: its name, comment, XSL text, report and export settings,
 * selection, status, and flags for where addresses come from. It holds collections of data types,
 * importer events, recipient contacts and auto-imports, each created empty in the constructor.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblEmailAlert")]
    public partial class tblEmailAlert
    {
        /// <summary>
        /// Creates all four collections as empty HashSets so callers can add members to a new alert
        /// at once. The virtual setters called here are why CA2214 is suppressed.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblEmailAlert()
        {
            this.tblDataTypes = new System.Collections.Generic.HashSet<tblDataType>();
            this.TblImporterEvents = new System.Collections.Generic.HashSet<RENBEBEX.DAL.Entities.TblImporterEvent>();
            this.Recipients = new System.Collections.Generic.HashSet<tblContact>();
            this.Importers = new System.Collections.Generic.HashSet<tblAutoImport>();
        }
    
        [Key]
        public int lEmailAlertID { get; set; }
        [StringLength(100)]
        public string sAlertName { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        public Nullable<bool> bEmailAddressInFiles { get; set; }
        /// <summary>
        /// Marked Computed, so EF treats this value as produced by the database and refreshes it
        /// after SaveChanges; an assignment in code may be overwritten. It is a non-nullable bool,
        /// unlike bDeleted in tblEmailAlertHistory.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }
        public Nullable<bool> bSiteSpecificEmails { get; set; }
        /// <summary>
        /// Mapped to a column of database type text, with no StringLength cap.
        /// </summary>
        [Column(TypeName = "text")]
        public string sXSL { get; set; }
        /// <summary>
        /// bSiteSpecificEmails and its Secondary and Tertiary variants are separate flags, and each
        /// may be null.
        /// </summary>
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
        /// <summary>
        /// A nullable flag kept alongside the Importers collection; this class sets no rule linking
        /// the two.
        /// </summary>
        public Nullable<bool> bAllAutoImports { get; set; }
    
        public virtual System.Collections.Generic.ICollection<tblDataType> tblDataTypes { get; set; }
        public virtual System.Collections.Generic.ICollection<RENBEBEX.DAL.Entities.TblImporterEvent> TblImporterEvents { get; set; }
        public virtual System.Collections.Generic.ICollection<tblAutoImport> Importers { get; set; }
        public virtual System.Collections.Generic.ICollection<tblContact> Recipients { get; set; }
    }
}
