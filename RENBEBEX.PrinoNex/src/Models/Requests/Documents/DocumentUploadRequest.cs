/*
 * Carries a document upload with its metadata and the objects it links to, and, as
 * DocumentAssociationRequest, a single link between a document and an object.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Requests.Documents;

public class DocumentAssociationRequest
{
	public int DocumentId { get; set; }
	public int ObjectId { get; set; }
	public ObjectType ObjectType { get; set; }
}

public class DocumentUploadRequest
{
	public int Id { get; set; }
	public string? File { get; set; }
	public string? Description { get; set; }
	public string? DisplayText { get; set; }
	public string? FileName { get; set; }
	public double? X { get; set; }
	public double? Y { get; set; }
	public string? Author { get; set; }
	public DateTime? Date { get; set; }
	public bool IsEmbeddedFile { get; set; }
	/// <summary>
	/// ObjectType here is a plain int, while Associations pair a long id with the ObjectType enum.
	/// </summary>
	public int ObjectType { get; set; }
	public int ObjectId { get; set; }
	public IEnumerable<KeyValuePair<long, ObjectType>>? Associations { get; set; }
}
