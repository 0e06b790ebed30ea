/*
 * Carries database, obligation and object type ids, with passthrough and manager flags, for
 * creating an obligation.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Obligations
{
    public class CreateViewModel
    {
        public int DatabaseId { get; set; }

        public int ObligationId { get; set; }

        public int ObjectTypeId { get; set; }

        public bool IsPassThrough { get; set; }

        public bool IsManager { get; set; }
    }
}
