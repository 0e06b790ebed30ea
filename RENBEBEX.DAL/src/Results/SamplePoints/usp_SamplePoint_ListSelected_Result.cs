/*
 * Holds one selected sample point: names, site id and site names, audit fields, order, main and
 * secondary X, Y and Z coordinates, type id, comment, flags, optional result and contact ids,
 * fifteen UDF strings, projection and datum. The coordinates, bKey, lStatusID and the optional ids
 * are nullable. The strings are non-nullable but have no initializer, so each is null until
 * assigned.
 */
namespace RENBEBEX.DAL.Results.SamplePoints;

public class usp_SamplePoint_ListSelected_Result
{
    public int lSamplePointID { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public int lSiteID { get; set; }
    public int lUpdateUserID { get; set; }
    public DateTime dtUpdate { get; set; }
    public int lOrder { get; set; }
    /// <summary>
    /// Each coordinate is nullable on its own, so a point may have X and Y without Z.
    /// </summary>
    public double? dMainLocX { get; set; }
    public double? dMainLocY { get; set; }
    public double? dMainLocZ { get; set; }
    public double? dSecLocX { get; set; }
    public double? dSecLocY { get; set; }
    public double? dSecLocZ { get; set; }
    public int lSamplePointTypeID { get; set; }
    public string sComment { get; set; }
    public bool bDeleted { get; set; }
    public int? lResultSPTID { get; set; }
    public bool bPreset { get; set; }
    public int? lContactID { get; set; }
    /// <summary>
    /// sUDF1 to sUDF5 come first; sUDF6 to sUDF15 follow after sProjection and sDatum.
    /// </summary>
    public string sUDF1 { get; set; }
    public string sUDF2 { get; set; }
    public string sUDF3 { get; set; }
    public string sUDF4 { get; set; }
    public string sUDF5 { get; set; }
    public string sProjection { get; set; }
    public string sDatum { get; set; }
    public string sUDF6 { get; set; }
    public string sUDF7 { get; set; }
    public string sUDF8 { get; set; }
    public string sUDF9 { get; set; }
    public string sUDF10 { get; set; }
    public string sUDF11 { get; set; }
    public string sUDF12 { get; set; }
    public string sUDF13 { get; set; }
    public string sUDF14 { get; set; }
    public string sUDF15 { get; set; }
    public bool? bKey { get; set; }
    /// <summary>
    /// Declared as byte?, so it is either null or a value from 0 to 255.
    /// </summary>
    public byte? lStatusID { get; set; }
    public string sSiteShortName { get; set; }
    public string sSiteLongName { get; set; }
}
