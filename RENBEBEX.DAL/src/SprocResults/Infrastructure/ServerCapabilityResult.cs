/*
 * Holds an id, a description and an availability flag; the description starts as an empty string
 * rather than null.
 */
namespace RENBEBEX.DAL.SprocResults.Infrastructure
{
    public class ServerCapabilityResult
    {
        public int    lCapabilityID { get; set; }
        public string sDescription  { get; set; } = string.Empty;
        public bool   bAvailable    { get; set; }
    }
}
