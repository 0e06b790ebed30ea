/*
 * Here bDeleted is an int and lStatusID an int?, unlike the bool and byte? used in
 * VariableCheckNameResult.
 */
namespace RENBEBEX.DAL.SprocResults.Variables;

public class CheckUnitNameResult
{
    public int lUnitId { get; set; }
    public string sName { get; set; }
    public int bDeleted { get; set; }
    public int? lStatusID { get; set; }
    public bool? bAlias { get; set; }
}
