namespace RENBEBEX.DAL.SprocResults.Variables;

/// <summary>
/// Holds one suite's values as settable properties. dtUpdate, lSampleTypeId and lStatusId are
/// nullable, whereas lUpdateUserId and bDeleted read 0 and false when unset.
/// </summary>
public class VariableSuiteListResult
{
    public int lSuiteId { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public int lUpdateUserId { get; set; }
    public DateTime? dtUpdate { get; set; }
    public string sComment { get; set; }
    public bool bDeleted { get; set; }
    public int? lSampleTypeId { get; set; }
    public byte? lStatusId { get; set; }
}
