/*
 * Holds a capability id, a description that defaults to empty, and an availability flag.
 */
namespace RENBEBEX.DAL.Results.Infrastructure;

public class ServerCapabilityResult
{
    public int lCapabilityID { get; set; }
    public string sDescription { get; set; } = string.Empty;
    public bool bAvailable { get; set; }
}
