/*
 * Models an import status that refers to its own type: it holds a single tlkpImportStatu
 * reference, a collection of tlkpImportStatu, and a collection of tblBatch_DataTable rows.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    public class tlkpImportStatu
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tlkpImportStatu()
        {
            // Both collections start empty, so a caller can add to them at once without a null
            // check; this means the constructor runs virtual setters, which is why that warning is
            // suppressed.
            this.tblBatch_DataTable = new HashSet<tblBatch_DataTable>();
            this.tlkpImportStatus1 = new HashSet<tlkpImportStatu>();
        }
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lImportStatusID { get; set; }
        [StringLength(50)]
        public string sImportStatus { get; set; }
        /// <summary>
        /// Nullable, so a status may carry no parent category value at all.
        /// </summary>
        public Nullable<int> lParentCategoryID { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblBatch_DataTable> tblBatch_DataTable { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tlkpImportStatu> tlkpImportStatus1 { get; set; }
        public virtual tlkpImportStatu tlkpImportStatu1 { get; set; }
    }
}
