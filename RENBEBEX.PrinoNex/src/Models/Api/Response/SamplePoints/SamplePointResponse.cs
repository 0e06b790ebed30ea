/*
 * Full view of one sample point: names, site and type ids, order, two nullable coordinate triples,
 * projection and datum, status, and child collections for aliases, thresholds, calculations,
 * documents, lithology, construction and fill. Every collection is get-only and starts empty, so
 * callers fill it rather than assign it. UserDefinedValues is typed as IEnumerable, so it cannot
 * be added to through its property.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.BOL.Enums;
using RENBEBEX.PrinoNex.Models.Api.Response.Aliases;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using RENBEBEX.PrinoNex.Models.Api.Response.Documents;

namespace RENBEBEX.PrinoNex.Models.Api.Response.SamplePoints;

public class SamplePointResponse : StandardEntityResponse
{
    public int Id { get; set; }

    public string LongName { get; set; }

    public string ShortName { get; set; }

    public int SiteId { get; set; }

    public int UpdateUserId { get; set; }

    public DateTime UpdateDate { get; set; }

    public int Order { get; set; }
    
    /// <summary>
    /// The MainLoc and SecLoc triples are separate, and each axis is nullable on its own, so a
    /// point may have X and Y but no Z.
    /// </summary>
    public double? MainLocX { get; set; }

    public double? MainLocY { get; set; }

    public double? MainLocZ { get; set; }
    
    public double? SecLocX { get; set; }

    public double? SecLocY { get; set; }

    public double? SecLocZ { get; set; }

    public int SamplePointTypeId { get; set; }

    public string Comment { get; set; }

    public int? ResultSamplePointId { get; set; }

    public int? ContactId { get; set; }

    public string Projection { get; set; }
    
    public string Datum { get; set; }

    /// <summary>
    /// IsKey is a nullable bool, so it has three states: true, false and unset.
    /// </summary>
    public bool? IsKey { get; set; }

    public StatusState Status { get; set; }

    public bool IsManagedBySystem { get; set; }
    
    public IEnumerable<KeyValuePair<int,string>> UserDefinedValues { get; } = new List<KeyValuePair<int,string>>();

    public ICollection<AliasResponse> Aliases { get; } = new List<AliasResponse>();

    /// <summary>
    /// ThresholdIds are longs, while most other ids in this class are ints.
    /// </summary>
    public ICollection<long> ThresholdIds { get; } = new List<long>();

    /// <summary>
    /// Calculations pairs an int with a CalculationType in a list, so unlike a dictionary it can
    /// hold the same key twice.
    /// </summary>
    public ICollection<KeyValuePair<int, CalculationType>> Calculations { get; } = new List<KeyValuePair<int, CalculationType>>();

    public ICollection<int> CalculationGroupIds { get; } = new List<int>();

    public ICollection<DocumentResponse> Documents { get; } = new List<DocumentResponse>();

    /// <summary>
    /// Lithology and Fill share the SamplePointLogItemResponse type, so only the property a log
    /// item sits in tells the two apart.
    /// </summary>
    public ICollection<SamplePointLogItemResponse> Lithology { get; } = new List<SamplePointLogItemResponse>();

    public ICollection<ConstructionResponse> Construction { get; } = new List<ConstructionResponse>();

    public ICollection<SamplePointLogItemResponse> Fill { get; } = new List<SamplePointLogItemResponse>();
}
