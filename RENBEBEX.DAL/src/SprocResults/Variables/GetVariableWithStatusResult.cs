/*
 * Holds a variable ID, two name-and-unit strings and a non-nullable byte status.
 */
namespace RENBEBEX.DAL.SprocResults.Variables;

public class GetVariableWithStatusResult
{
    public int lVariableId { get; set; }
    public string sLongNameAndUnit { get; set; }
    public string sShortNameAndUnit { get; set; }
    public byte lStatusId { get; set; }
}
