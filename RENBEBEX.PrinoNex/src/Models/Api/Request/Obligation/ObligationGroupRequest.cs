/*
 * Obligation group with an id, a name and the ids of the obligations it contains.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Obligation
{
    public class ObligationGroupRequest
    {

        public int Id { get; set; }
        public string Name { get; set; }
        public ICollection<int> Obligations { get; set; }

    }
}
