using Castle.DynamicLinqQueryBuilder;

namespace RENBEBEX.PrinoNex.Domain
{
    public class ObligationPageState
    {
        public ObligationPageState()
        {
            // Starts at -1 instead of the int default of 0.
            ObligationGroupId = -1;
        }

        public int ObligationGroupId { get; set; }

        public JsonNetFilterRule ListFilter { get; set; }

        public int? FilterId { get; set; }
    }
}
