/*
 * Pairs a data qualifier id with its required name.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionDataQualifierResult
{
    public int lDataQualifierID { get; set; }

    public string sDataQualifier { get; set; } = null!;
}
