/*
 * Holds a single column name, declared non-nullable and initialised through null!.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class GridHeaderResult
{
    public string ColumnName { get; set; } = null!;
}
