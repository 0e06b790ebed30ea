/*
 * Summarises a selection. It holds the required from and to dates, optional first and last data
 * point dates, and counts of data points, breaches, sample points with data and variables with
 * data. It also holds the date type option, the include-all-dates switch and the last update user
 * id, time and user name.
 */
using System;

namespace RENBEBEX.DAL.Results.Selections;

public partial class sproc_WEB_Selection_Summary_Fast_Result
{
    public DateTime dtSelectionFrom { get; set; }

    public DateTime dtSelectionTo { get; set; }

    public DateTime? dtFirstDataPoint { get; set; }

    public DateTime? dtLastDataPoint { get; set; }

    /// <summary>
    /// The counts are non-nullable ints, so they cannot be null, and an instance that is never
    /// filled reports 0.
    /// </summary>
    public int iTotalDPs { get; set; }

    public int iTotalBreaches { get; set; }

    public int iSamplePointsData { get; set; }

    public int iVariablesWithData { get; set; }

    public int lDateTypeOption { get; set; }

    public bool bIncludeAllDates { get; set; }

    public int? lUpdateUserId { get; set; }

    public DateTime? dtUpdate { get; set; }

    public string? sUpdateUsername { get; set; }
}
