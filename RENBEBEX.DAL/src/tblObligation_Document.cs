/*
 * Link row from an obligation to a document ID; only the obligation side has a navigation
 * property.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public partial class tblObligation_Document
    {
        [Key]
        public int lObligation_DocumentId { get; set; }
        public int lObligationId { get; set; }
        public int lDocumentId { get; set; }

        public virtual tblObligation Obligation { get; set; }
    }
}
