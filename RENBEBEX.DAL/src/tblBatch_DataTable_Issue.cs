/*
 * Holds one issue row for a data table: its scalar columns, links to the parent data table and
 * issue type, and the collection of its cells.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
	using System.Diagnostics.CodeAnalysis;

    public partial class tblBatch_DataTable_Issue
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblBatch_DataTable_Issue()
        {
            // The collection property is virtual, so this assignment calls an overridable setter,
            // which is the case the suppression above accepts; seeding it lets cells be added to a
            // new instance without a null check.
            this.tblBatch_DataTable_Issue_Cells = new HashSet<tblBatch_DataTable_Issue_Cells>();
        }
    
        [Key]
        public int lIssueID { get; set; }
        public int lDataTableID { get; set; }
        public int lIssueTypeID { get; set; }
        public string sIssueKey { get; set; }
        public string sData1 { get; set; }
        public int lChangeID { get; set; }
        public string sData2 { get; set; }
        /// <summary>
        /// A nullable byte, so it is either null or a value from 0 to 255.
        /// </summary>
        public Nullable<byte> lOrderID { get; set; }
    
        public virtual tblBatch_DataTable tblBatch_DataTable { get; set; }
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblBatch_DataTable_Issue_Cells> tblBatch_DataTable_Issue_Cells { get; set; }
        public virtual tblBatch_DataTables_IssueTypes tblBatch_DataTables_IssueTypes { get; set; }
    }
}
