/*
 * Reports whether an object exists, the existing object's id and whether it is deleted.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response
{
    public class ObjectExistsResponse
    {
        public int ExistingObjectId { get; set; }
        public bool Exists { get; set; }
        public bool IsDeleted { get; set; }
    }
}
