/*
 * Carries database ids and a nested object access request, both null unless sent.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.Security
{
    public class SaveRoleRequest
    {
        public IEnumerable<int> Databases { get; set; }

        public ObjectAccessRequest ObjectAccess { get; set; }
    }
}
