/*
 * Describes a sample type with optional name, description and report name, a required update time,
 * optional special rule, sample point and updating user ids, and an optional long order.
 */
using System;

namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionSampleTypeResult
{
    public int lSampleTypeID { get; set; }

    public string? sSampleType { get; set; }

    public string? sDescription { get; set; }

    public string? sReportName { get; set; }

    public DateTime dtUpdate { get; set; }

    public int? lSampleTypeSpecialRuleID { get; set; }

    public int? lSamplePointID { get; set; }

    public int? lUpdateUserID { get; set; }

    public long? lSampleTypeOrder { get; set; }
}
