/*
 * Holds one sLabRef record with nullable links to sample point, sample type, source and det code
 * ids, analysis and receipt dates, the sUDF1 to sUDF5 text fields, and the update user and time.
 */
using System;

namespace RENBEBEX.DAL.Results.LabReferences;

public class LabRefResult
{
    public int lLabRefId { get; set; }
    /// <summary>
    /// sLabRef, sComment, sTestMethod and sMatrix are required members, so any object initializer
    /// must set all four or the code does not compile.
    /// </summary>
    public required string sLabRef { get; set; }
    public int? lSamplePointId { get; set; }
    public int? lSampleTypeId { get; set; }
    public int? lSourceId { get; set; }
    public int? lDetCodeId { get; set; }
    /// <summary>
    /// bAnalysed is nullable and bReported is not, so only bReported defaults to false.
    /// </summary>
    public bool? bAnalysed { get; set; }
    public DateTime? dtAnalysis { get; set; }
    public DateTime? dtSampleReceived { get; set; }
    public bool bReported { get; set; }
    public required string sComment { get; set; }
    public required string sTestMethod { get; set; }
    public required string sMatrix { get; set; }
    public string? sUDF1 { get; set; }
    public string? sUDF2 { get; set; }
    public string? sUDF3 { get; set; }
    public string? sUDF4 { get; set; }
    public string? sUDF5 { get; set; }
    public DateTime? dtUpdate { get; set; }
    public int? lUpdateUserID { get; set; }
    public string? sUpdateUser { get; set; }
}
