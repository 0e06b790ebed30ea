/*
 * Wraps a single row count, lRows, which is zero unless assigned.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Importing;

public class RecordsMovedToNewBatchResult
{
    public int lRows { get; set; }
}
