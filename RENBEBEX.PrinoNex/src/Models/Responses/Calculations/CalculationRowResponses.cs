namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

/// <summary>
/// A calculated data row, mapped by matching names from BOL.Domain.Data.CalculationRoot and CalculationChild
/// (CalculationProfile); the fields both share stand in BOL.Domain.Data.CalculationBase.
/// </summary>
public class CalculationRowResponse
{
    public long DataID { get; set; }
    public DateTime Date { get; set; }
    public string VariableLongNameUnit { get; set; }
    public string SamplePoint { get; set; }
    public string Source { get; set; }
    public string Site { get; set; }
    public string Text { get; set; }
    public double? Value { get; set; }
    public string Tag { get; set; }
    public byte CalcType { get; set; }
    public int CalcAggID { get; set; }
    public string CalculationName { get; set; }
}

/// <summary>
/// A root row: the data the calculation starts from, with its batch.
/// </summary>
public class CalculationRootResponse : CalculationRowResponse
{
    public string Batch { get; set; }
}

/// <summary>
/// A child row: the data a calculation wrote, with the calculation's name.
/// </summary>
public class CalculationChildResponse : CalculationRowResponse
{
    public string CalcName { get; set; }
}
