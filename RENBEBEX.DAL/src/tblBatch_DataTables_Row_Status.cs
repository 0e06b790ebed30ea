/*
 * Entity Framework lookup entity for a row status: a byte key, a required name and the
 * tblBatch_DataTable_Row entities with that status.
 */
namespace RENBEBEX.DAL
{
    using System.Collections.Generic;

    public class tblBatch_DataTables_Row_Status
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblBatch_DataTables_Row_Status()
        {
            this.tblBatch_DataTable_Row = new HashSet<tblBatch_DataTable_Row>();
        }

        /// <summary>
        /// A byte key limits status ids to the range 0 to 255.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public byte lRowStatusID { get; set; }

        /// <summary>
        /// Required makes validation reject a null or empty name on save.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        public string sName { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblBatch_DataTable_Row> tblBatch_DataTable_Row { get; set; }
    }
}
