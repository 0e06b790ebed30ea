/*
 * Pairs an object import id with an ObjectImportStatus.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Objects;

using RENBEBEX.BOL.Domain.Enums.Objects;

public class ObjectImportRequest {
	public int Id { get; set; }
	public ObjectImportStatus ImportStatus { get; set; }
}
