/*
 * Says for one object type whether it can be activated, with a list of names and an optional
 * message.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Security
{
    public class ObjectAccessActivationReponse
    {
        public ObjectType ObjectType { get; set; }

        public bool CanActivate { get; set; }

        public ICollection<string> Names { get; } = [];

        public string? Message { get; set; }
    }
}
