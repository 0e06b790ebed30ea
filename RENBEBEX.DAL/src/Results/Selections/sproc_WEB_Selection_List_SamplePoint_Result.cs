/*
 * Describes a sample point for listing, with three display names, site and point ids and names,
 * deletion and update info, fifteen UDF strings, primary and secondary locations, a type and an
 * order. Unlike SelectionSamplePointListResult, its site, point and type ids are nullable, while
 * its UDF strings are required through null!.
 */
using System;

namespace RENBEBEX.DAL.Results.Selections;

public partial class sproc_WEB_Selection_List_SamplePoint_Result
{
    /// <summary>
    /// DisplayName, DisplayNameShort and DisplayNameLong are three separate strings, and nothing
    /// here ties them to the long and short names below.
    /// </summary>
    public string DisplayName { get; set; } = null!;

    public string DisplayNameShort { get; set; } = null!;

    public string DisplayNameLong { get; set; } = null!;

    public int? lSamplePointID { get; set; }

    public int? lSiteID { get; set; }

    public string sSamplePointLongName { get; set; } = null!;

    public string sSiteLongName { get; set; } = null!;

    public bool bDeleted { get; set; }

    public DateTime? dtUpdate { get; set; }

    public int? lUpdateUserID { get; set; }

    public string sUDF1 { get; set; } = null!;

    public string sUDF2 { get; set; } = null!;

    public string sUDF3 { get; set; } = null!;

    public string sUDF4 { get; set; } = null!;

    public string sUDF5 { get; set; } = null!;

    public string sUDF6 { get; set; } = null!;

    public string sUDF7 { get; set; } = null!;

    public string sUDF8 { get; set; } = null!;

    public string sUDF9 { get; set; } = null!;

    public string sUDF10 { get; set; } = null!;

    public string sUDF11 { get; set; } = null!;

    public string sUDF12 { get; set; } = null!;

    public string sUDF13 { get; set; } = null!;

    public string sUDF14 { get; set; } = null!;

    public string sUDF15 { get; set; } = null!;

    public string sSamplePointShortName { get; set; } = null!;

    /// <summary>
    /// Primary X/Y/Z coordinates, each nullable. The secondary set follows in the same form.
    /// </summary>
    public double? dSamplePointLocationX { get; set; }

    public double? dSamplePointLocationY { get; set; }

    public double? dSamplePointLocationZ { get; set; }

    public double? dSamplePointSecondaryLocationX { get; set; }

    public double? dSamplePointSecondaryLocationY { get; set; }

    public double? dSamplePointSecondaryLocationZ { get; set; }

    public int? lSamplePointTypeID { get; set; }

    public string sSamplePointType { get; set; } = null!;

    public string sSiteShortName { get; set; } = null!;

    public long? lSamplePointOrder { get; set; }
}
