/*
 * Holds a numeric ID with a name and a free-text comment, all settable by callers.
 */
namespace RENBEBEX.BOL.ClientData.Compliance
{
    public class ComplianceGrid
    {
        public long ID { get; set; }
        public string sName { get; set; }
        public string sComment { get; set; }
    }
}
