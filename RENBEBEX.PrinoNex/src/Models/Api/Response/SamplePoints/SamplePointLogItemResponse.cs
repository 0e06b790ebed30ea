/*
 * One log entry over an optional depth range, with a code, description, survey date and surveyor.
 * SamplePointResponse uses this type for both Lithology and Fill.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.SamplePoints;

public class SamplePointLogItemResponse
{
    public int Id { get; set; }

    public double? DepthFrom { get; set; }

    public double? DepthTo { get; set; }

    public string Code { get; set; }

    public string Description { get; set; }

    public DateTime? SurveyDate { get; set; }

    public string Surveyor { get; set; }

    /// <summary>
    /// This is get-only and starts as an empty list on each new instance.
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>();
}
