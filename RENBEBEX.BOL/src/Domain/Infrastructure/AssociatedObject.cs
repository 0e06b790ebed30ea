/*
 * Data holder naming an associated object by long id and ObjectType, with code, name and
 * description.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.Infrastructure
{
    public class AssociatedObject
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public long Id { get; set; }
        public string Name { get; set; }
        public ObjectType Type { get; set; }
    }
}
