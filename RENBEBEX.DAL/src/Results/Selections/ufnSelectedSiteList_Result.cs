/*
 * Describes a selected site by id, required long and short names, deletion flag, optional update
 * time and updating user. These are the same fields as SelectionSiteResult, in a different member
 * order and with lUpdateUserID cased differently.
 */
using System;

namespace RENBEBEX.DAL.Results.Selections;

public partial class ufnSelectedSiteList_Result
{
    public int lSiteID { get; set; }

    public string sSiteLongName { get; set; } = null!;

    public bool bDeleted { get; set; }

    public DateTime? dtUpdate { get; set; }

    public int lUpdateUserID { get; set; }

    public string sSiteShortName { get; set; } = null!;
}
