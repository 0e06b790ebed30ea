/*
 * Id-and-name pair for a condition type; it holds data only.
 */
namespace RENBEBEX.DAL
{
    public class ObligationConditionTypeNotInBusinessAreaResult
    {
        public int lObligationConditionTypeID { get; set; }
        public string sObligationConditionTypeName { get; set; }
    }
}
