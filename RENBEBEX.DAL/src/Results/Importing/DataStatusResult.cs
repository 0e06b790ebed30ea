/*
 * Carries three non-nullable integer counts, for processor rows, duplicates and unresolved rows;
 * each is zero unless assigned.
 */
namespace RENBEBEX.DAL.Results.Importing;

using System.ComponentModel.DataAnnotations.Schema;

public class DataStatusResult
{
    public int lProcessorRows { get; set; }
    public int lDuplicates { get; set; }
    public int lUnresolved { get; set; }
}
