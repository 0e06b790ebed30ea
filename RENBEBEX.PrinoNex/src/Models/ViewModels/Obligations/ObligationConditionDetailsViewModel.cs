/*
 * Holds an obligation, a database id and a passthrough flag together with the associations partial
 * model.
 */
using RENBEBEX.BOL.Domain.Obligations;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Obligations
{
    public class ObligationConditionDetailsViewModel
    {
        public int DatabaseId { get; set; }

        public bool IsPassthrough { get; set; }
        public Obligation Obligation { get; set; }

        public ConditionAssociationsPartialViewModel ConditionAssociationsModel { get; set; }

        /// <summary>
        /// Creates the associations model up front, so it is not null until a caller replaces it.
        /// </summary>
        public ObligationConditionDetailsViewModel()
        {
            ConditionAssociationsModel = new ConditionAssociationsPartialViewModel();
        }
    }
}
