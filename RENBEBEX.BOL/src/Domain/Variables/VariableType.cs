/*
 * Pairs a numeric type id with its type name text.
 */
namespace RENBEBEX.BOL.Domain.Variables
{
  public class VariableType
  {
    public int TypeId { get; set; }
    public string? Type { get; set; }
  }
}
