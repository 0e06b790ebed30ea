/*
 * An integer key and string value, like a KeyValuePair, plus an IsAccessible flag.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Obligation;

public class ObligationConditionObjectAccessRow
{
    public int Key { get; set; }
    
    public string Value { get; set; }
    
    public bool IsAccessible { get; set; }
}
