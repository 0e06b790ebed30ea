/*
 * Describes a data source by display name, raw name sSource, id, deletion flag, optional update
 * time, updating user and five optional UDF strings.
 */
using System;

namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionListDataSourceResult
{
    public string DisplayName { get; set; } = null!;

    public int lSourceID { get; set; }

    public string sSource { get; set; } = null!;

    public bool bDeleted { get; set; }

    public DateTime? dtUpdate { get; set; }

    public int lUpdateUserID { get; set; }

    public string? sUDF1 { get; set; }

    public string? sUDF2 { get; set; }

    public string? sUDF3 { get; set; }

    public string? sUDF4 { get; set; }

    public string? sUDF5 { get; set; }
}
