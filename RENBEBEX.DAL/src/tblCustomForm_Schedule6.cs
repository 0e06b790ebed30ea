/*
 * One stored entry for a custom form, holding its content as required XML and as optional JSON,
 * with a title, dates, status and checkout user.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblCustomForm_Schedule6")]
    public class tblCustomForm_Schedule6
    {
        [Key]
        public int lCustomFormDataTableID { get; set; }
        public System.Guid GUID { get; set; }
        /// <summary>
        /// Required, so null fails validation; the column is mapped to the xml type.
        /// </summary>
        [Required]
        [Column(TypeName = "xml")]
        public string XML { get; set; }
        public DateTime dtUpdate { get; set; }
        public string sTitle { get; set; }
        public DateTime dtCreated { get; set; }
        public int? lSelectionID { get; set; }

        /// <summary>
        /// Computed: read back from the database and never written from code.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        public int lStatusID { get; set; }
        public int lUpdateUserID { get; set; }
        public int? lCheckoutUserID { get; set; }
        public string sJSON { get; set; }
    }
}
