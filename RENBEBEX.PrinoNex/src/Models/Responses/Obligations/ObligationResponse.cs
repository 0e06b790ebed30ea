/*
 * An obligation's full record: name, reference, issue and optional review dates, type and issuing
 * body by id and name, comment, deleted flag, integer status, compliance status enum, optional
 * UdfGroupId, and get-only lists of document ids, documents and group ids.
 */
using RENBEBEX.BOL.Domain.Enums.Obligations;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Obligations;
public class ObligationResponse : StandardEntityResponse
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Reference { get; set; } = string.Empty;
    public DateTime IssueDate { get; set; }
    public DateTime? ReviewDate { get; set; }
    public string TypeName { get; set; } = string.Empty;
    public string IssuingBodyName { get; set; } = string.Empty;
    public string Comment { get; set; } = string.Empty;
    public int TypeId { get; set; }
    public int IssuingBodyId { get; set; }
    public bool Deleted { get; set; }
    public int Status { get; set; }
    public int LastUserUpdatedId { get; set; }
    /// <summary>
    /// DocumentIds and Documents are separate lists, and nothing in this type keeps them in step.
    /// </summary>
    public ICollection<int> DocumentIds { get; } = [];
    public ICollection<DocumentResponse> Documents { get; } = [];
    public ICollection<int> GroupIds { get; } = [];
    public int? UdfGroupId { get; set; }
    public ObligationComplianceStatus ComplianceStatus { get; set; }
}
