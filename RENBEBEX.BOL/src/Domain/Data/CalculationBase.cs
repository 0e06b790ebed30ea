/*
 * Holds the fields CalculationRoot and CalculationChild share: a data id, date, variable, sample
 * point, source and site names, text, optional value, tag, a byte CalcType, CalcAggID and an
 * optional name.
 */
#nullable enable
namespace RENBEBEX.BOL.Domain.Data
{
    public class CalculationBase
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
        public string? CalculationName { get; set; }
    }
}
