/*
 * Describes a sample point within a site: its names, deletion and update info, fifteen optional
 * UDF strings, primary and secondary X/Y/Z locations, sample point type and an optional order.
 * Each coordinate is a separate nullable double, so a point may carry none, some or all of them.
 */
using System;

namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionSamplePointListResult
{
    public int lSiteId { get; set; }

    public int lSamplePointId { get; set; }

    public string sSamplePointLongName { get; set; } = null!;

    public string? sSamplePointShortName { get; set; }

    public string? sSiteLongName { get; set; }

    public string? sSiteShortName { get; set; }

    public bool bDeleted { get; set; }

    public DateTime dtUpdate { get; set; }

    public int lUpdateUserID { get; set; }

    public string? sUDF1 { get; set; }

    public string? sUDF2 { get; set; }

    public string? sUDF3 { get; set; }

    public string? sUDF4 { get; set; }

    public string? sUDF5 { get; set; }

    public string? sUDF6 { get; set; }

    public string? sUDF7 { get; set; }

    public string? sUDF8 { get; set; }

    public string? sUDF9 { get; set; }

    public string? sUDF10 { get; set; }

    public string? sUDF11 { get; set; }

    public string? sUDF12 { get; set; }

    public string? sUDF13 { get; set; }

    public string? sUDF14 { get; set; }

    public string? sUDF15 { get; set; }

    /// <summary>
    /// These are the primary location coordinates. The three secondary coordinates that follow use
    /// the same nullable layout.
    /// </summary>
    public double? dSamplePointLocationX { get; set; }

    public double? dSamplePointLocationY { get; set; }

    public double? dSamplePointLocationZ { get; set; }

    public double? dSamplePointSecondaryLocationX { get; set; }

    public double? dSamplePointSecondaryLocationY { get; set; }

    public double? dSamplePointSecondaryLocationZ { get; set; }

    public int lSamplePointTypeID { get; set; }

    public string sSamplePointType { get; set; } = null!;

    /// <summary>
    /// A long? order value, so the position can be left unset as null.
    /// </summary>
    public long? lSamplePointOrder { get; set; }
}
