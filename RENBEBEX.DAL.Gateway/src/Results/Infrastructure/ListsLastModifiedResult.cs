/*
 * Holds one nullable timestamp, named for the last modification of tblTables.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Infrastructure;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class ListsLastModifiedResult {
    public DateTime? tblTablesLastModified { get; set; }
}
