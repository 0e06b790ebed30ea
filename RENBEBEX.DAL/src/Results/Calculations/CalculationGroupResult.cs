/*
 * Holds one calculation group's names, comment, update audit, result location id, preset and
 * deleted flags, and status. The strings have no initializer, so they stay null until assigned.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class CalculationGroupResult
{
    public int lCalcGroupId { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public int lUpdateUserId { get; set; }
    public DateTime dtUpdate { get; set; }
    public string sComment { get; set; }
    public int lResultLocationSPTId { get; set; }
    public bool bPreset { get; set; }
    /// <summary>
    /// Declared as byte, so only 0 to 255 fit.
    /// </summary>
    public byte lStatusId { get; set; }
    public bool bDeleted { get; set; }
}
