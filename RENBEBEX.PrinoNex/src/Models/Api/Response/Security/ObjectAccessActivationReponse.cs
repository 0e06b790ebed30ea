/*
 * Tells whether one object type can be activated, with a message and a list of names.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Security
{
    public class ObjectAccessActivationReponse
    {
        public ObjectType ObjectType { get; set; }
        /// <summary>
        /// The Names property has no setter and starts empty, so it is never null. Fill it with
        /// Add.
        /// </summary>
        public ICollection<string> Names { get; } = new List<string>();
        public bool CanActivate { get; set; }
        public string Message { get; set; }
    }
}
