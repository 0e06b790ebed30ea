/*
 * One uploaded import file in a list: file and import ids, file name, object type, upload, apply
 * and update times, the updating user's id and name, and import status; the strings default to
 * empty, and AppliedOn is the only nullable date.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Objects;
public class ObjectImportListItemResponse
{
    public int FileId { get; set; }
    public int Id { get; set; }
    public string FileName { get; set; } = string.Empty;
    public ObjectType ObjectType { get; set; }
    public DateTime UploadedOn { get; set; }
    public DateTime? AppliedOn { get; set; }
    public int UpdateUserID { get; set; }
    public string UpdateUser { get; set; } = string.Empty;
    public DateTime UpdatedOn { get; set; }
    public ObjectImportStatus ImportStatus { get; set; }
}
