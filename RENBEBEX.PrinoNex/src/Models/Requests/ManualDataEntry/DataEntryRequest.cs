/*
 * Carries one row of manual data entry: the variable, source, sample point and sample type it
 * belongs to, the entered value, the previous and next readings, the expected and physical limits,
 * and display state such as warnings.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.ManualDataEntry;

public class DataEntryRequest
{
	public double? dMinExpected { get; set; }
	public double? dMaxExpected { get; set; }
	public string? sNextReading { get; set; }
	public double? dNextReading { get; set; }
	public DateTime? dtNextReading { get; set; }
	public double? dPhysicalMax { get; set; }
	public double? dPhysicalMin { get; set; }
	public string? sLastReading { get; set; }
	/// <summary>
	/// lVariableID is a string, while lSourceID, lSamplePointID and lSampleTypeID are ints.
	/// </summary>
	public string? lVariableID { get; set; }
	public string? sVariableName { get; set; }
	public int iVariableTypeID { get; set; }
	public DateTime? dtLastReading { get; set; }
	public double? dLastReading { get; set; }
	/// <summary>
	/// dtDate and dtTime are strings, unlike dtLastReading and dtNextReading, so they reach
	/// consumers as unparsed text.
	/// </summary>
	public string? dtDate { get; set; }
	public int lSourceID { get; set; }
	public int lSamplePointID { get; set; }
	public string? sText { get; set; }
	public string? sComment { get; set; }
	public string? dtTime { get; set; }
	public string? sSampleRef { get; set; }
	public int lSampleTypeID { get; set; }
	public string? alertWarningClass { get; set; }
	public bool? alertWarningVisible { get; set; }
	public string? details { get; set; }
	public bool? mde_IsItReadyToCheckComplexValues { get; set; }
	public string? mde_thousand { get; set; }
	public string? mde_decimal { get; set; }
	public bool? isInvalid { get; set; }
	/// <summary>
	/// selectionItems holds untyped objects, so consumers must cast each item.
	/// </summary>
	public ICollection<object>? selectionItems { get; set; }
}
