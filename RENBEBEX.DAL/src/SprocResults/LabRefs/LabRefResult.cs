/*
 * Pairs an integer id with text that starts null until assigned.
 */
namespace RENBEBEX.DAL.SprocResults.LabRefs
{
    public class LabRefResult
    {
        public int  lLabRefId   { get; set; }
        public string sLabRef   { get; set; } = null!;
    }
}
