/*
 * Document subtype that adds the id of the owning obligation.
 */
using RENBEBEX.BOL.Domain.Documents;

namespace RENBEBEX.BOL.Domain.Obligations
{
    public class ObligationFileLink : Document
    {
        public int ObligationId { get; set; }
    }
}
