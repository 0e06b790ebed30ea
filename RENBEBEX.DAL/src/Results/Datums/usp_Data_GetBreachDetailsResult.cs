/*
 * Holds the detail of one breach: a long data id, level and threshold names, text and date, an
 * optional importance, a level type, and the site, sample point and variable names.
 */
namespace RENBEBEX.DAL.Results.Datums;
#pragma warning disable CS1591
public class usp_Data_GetBreachDetailsResult
{
	public long lDataID { get; set; }
  
  
	public string? sThresholdLevelName { get; set; }
	public string? sText { get; set; }
	public DateTime dtDate { get; set; }
	/// <summary>
	/// Nullable, so a breach without an importance value reads null, not 0.
	/// </summary>
	public int? lImportance { get; set; }
	public string? sSite { get; set; }
	public string? sSamplePoint { get; set; }
	public string? Threshold_Name { get; set; }
	public string? Level_Type { get; set; }
	public string? sVariable { get; set; }
}
