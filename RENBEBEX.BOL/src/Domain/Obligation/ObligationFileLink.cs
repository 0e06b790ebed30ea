/*
 * Extends Document with the id of the obligation the link belongs to.
 */
namespace RENBEBEX.BOL.Domain.Obligation
{
    public class ObligationFileLink : Document
    {
        #region Properties

        public int ObligationId { get; set; }

        #endregion
    }
}
