/*
 * Pairs a factor id with a Name that defaults to empty.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class DeletedFactorResult
{
    public int lFactorId { get; set; }
    public string Name { get; set; } = string.Empty;
}
