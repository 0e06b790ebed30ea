/*
 * Holds one aggregate's settings and state as settable properties with no logic: ids, a date
 * range, cycle bounds, flags, options and audit fields. The nullable members (the date range,
 * cycle values, decimal places, target sample type, frequency and start ids) stay null when
 * absent, so readers must check HasValue before using them.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class AggregateResult
{
    public int lAggregateID { get; set; }
    public string? sAggName { get; set; }
    public byte yFunction { get; set; }
    public DateTime? dtFrom { get; set; }
    public DateTime? dtTo { get; set; }
    public byte yFreq { get; set; }
    public int lVariableID { get; set; }
    public int lTargetVariableID { get; set; }
    public byte? yCycle { get; set; }
    public byte? yCycleFrom { get; set; }
    public byte? yCycleTo { get; set; }
    public bool bActive { get; set; }
    public int lTargetSourceID { get; set; }
    public int lUpdateUserID { get; set; }
    public DateTime dtLastUpdate { get; set; }
    public string? sDescription { get; set; }
    public bool bPreset { get; set; }
    public byte ySaveOption { get; set; }
    public byte yHistoryOption { get; set; }
    public int? lDecimalPlaces { get; set; }
    /// <summary>
    /// Declared as byte, so it only holds 0 to 255.
    /// </summary>
    public byte lStatusID { get; set; }
    public double dValue { get; set; }
    public int? lTargetSampleTypeID { get; set; }
    public bool bDeleted { get; set; }
    public bool bAllSampleTypes { get; set; }
    public bool bAllSources { get; set; }
    /// <summary>
    /// A non-nullable string with no initializer, so it is null until assigned.
    /// </summary>
    public string sUpdateUser { get; set; }
    public int? lFrequencyId { get; set; }
    public int? lStartId { get; set; }
}
