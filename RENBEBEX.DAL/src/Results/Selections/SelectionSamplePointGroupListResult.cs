/*
 * Holds a group with its site, giving optional long and short names for each, plus a deletion
 * flag, required update time and updating user.
 */
using System;

namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionSamplePointGroupListResult
{
    public int lGroupId { get; set; }

    public string? sGroupLongName { get; set; }

    public string? sGroupShortName { get; set; }

    public int lSiteId { get; set; }

    public string? sSiteLongName { get; set; }

    public string? sSiteShortName { get; set; }

    public bool bDeleted { get; set; }

    /// <summary>
    /// Non-nullable here, unlike dtUpdate in SelectionListDataSourceResult and SelectionSiteResult.
    /// </summary>
    public DateTime dtUpdate { get; set; }

    public int lUpdateUserId { get; set; }
}
