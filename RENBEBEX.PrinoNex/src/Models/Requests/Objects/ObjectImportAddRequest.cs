/*
 * Pairs a file id with the object type for an object import.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Objects;

using RENBEBEX.BOL.Domain.Enums.Objects;

public class ObjectImportAddRequest {
	public int FileId { get; set; }
	public ObjectType ObjectType { get; set; }
}
