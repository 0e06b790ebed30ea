/*
 * Links an obligation to a document by id. Only the obligation end has a navigation reference.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Obligations;

public class tblObligation_Document
{
    [Key]
    public int lObligation_DocumentId { get; set; }
    public int lObligationId { get; set; }
    public int lDocumentId { get; set; }

    public virtual tblObligation Obligation { get; set; } 
}
