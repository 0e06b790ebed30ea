/*
 * Carries an object's id, name, ObjectType and description back to the caller, with a flag saying
 * whether it can be accessed.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain;

namespace RENBEBEX.PrinoNex.Models.Api.Response
{
    public class AssociatedObjectResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public ObjectType Type { get; set; }
        public string Description { get; set; }
        public bool CanBeAccessed { get; set; }
    }
}
