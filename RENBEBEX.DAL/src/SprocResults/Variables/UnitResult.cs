namespace RENBEBEX.DAL.SprocResults.Variables;

/// <summary>
/// bDeleted is an int and dtUpdate a non-nullable DateTime, while lUpdateUserId may be null.
/// </summary>
public class UnitResult
{
    public int lUnitID { get; set; }
    public string sUnit { get; set; }
    public int? lUpdateUserId { get; set; }
    public DateTime dtUpdate { get; set; }
    public int bDeleted { get; set; }
}
