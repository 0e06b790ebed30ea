/*
 * Describes a site by id, required long and short names, optional update time, updating user and
 * deletion flag.
 */
using System;

namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionSiteResult
{
    public int lSiteID { get; set; }

    public string sSiteLongName { get; set; } = null!;

    public string sSiteShortName { get; set; } = null!;

    public DateTime? dtUpdate { get; set; }

    public int lUpdateUserId { get; set; }

    public bool bDeleted { get; set; }
}
