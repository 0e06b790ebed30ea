namespace RENBEBEX.DAL.SprocResults;

/// <summary>
/// The speed bounds are decimals and JSONData is a plain string, which this class does not parse.
/// </summary>
public class usp_Graphing_WindRose_DataPoint_Result
{
    public decimal WindSpeedMin { get; set; }
    public decimal WindSpeedMax { get; set; }
    public int DecimalPlaces { get; set; }
    public string JSONData { get; set; }
}
