/*
 * Links one document to one object, identified by ObjectId together with its ObjectType enum.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Documents
{
    public class DocumentAssociationRequest
    {
        public int DocumentId { get; set; }
        public int ObjectId { get; set; }
        public ObjectType ObjectType { get; set; }
    }
}
