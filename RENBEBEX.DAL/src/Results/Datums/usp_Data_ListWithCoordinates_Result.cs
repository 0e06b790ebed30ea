namespace RENBEBEX.DAL.Results.Datums;

/// <summary>
/// Holds one datum with its value as text, nullable X, Y and Z coordinates, nullable ids and a
/// required date.
/// </summary>
public class usp_Data_ListWithCoordinates_Result
{
    public long? lDataID { get; set; }
    public string? Value { get; set; }
    /// <summary>
    /// Nullable here, while sproc_WEB_LoadData_Result holds the coordinates as plain doubles.
    /// </summary>
    public double? dLocationX { get; set; }
    public double? dLocationY { get; set; }
    public double? dLocationZ { get; set; }
    public int? lVariableId { get; set; }
    public int? lSourceId { get; set; }
    public int? lSampleTypeId { get; set; }
    public int? lSamplePointId { get; set; }
    public DateTime dtDate { get; set; }
}
