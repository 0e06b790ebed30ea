namespace RENBEBEX.DAL.SprocResults.Variables;

/// <summary>
/// Holds a variable ID, both names, a bool bDeleted and nullable status and alias values, with no
/// behaviour.
/// </summary>
public class VariableCheckNameResult
{
    public int lVariableID { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public bool bDeleted { get; set; }
    public byte? lStatusID { get; set; }
    public bool? bAlias { get; set; }
}
