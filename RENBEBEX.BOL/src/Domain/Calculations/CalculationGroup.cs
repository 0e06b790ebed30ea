/*
 * Defines a named group of sample points and sample point groups with one result sample point,
 * documents, status and update details; its collections are get-only and start empty.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

// ReSharper disable once CheckNamespace
namespace RENBEBEX.BOL.Domain.Calculations;

public class CalculationGroup
{
    public int Id { get; set; }
    public string LongName { get; set; } = string.Empty;
    public string ShortName { get; set; } = string.Empty;
    public string Comment { get; set; }
    public ICollection<int> SamplePointIds { get; } = new List<int>();
    public ICollection<int> SamplePointGroupIds { get; } = new List<int>();
    /// <summary>
    /// Unlike Calculation, this result sample point id and UpdateDate are not nullable, so unset
    /// they read 0 and DateTime.MinValue.
    /// </summary>
    public int ResultSamplePointId { get; set; }
    public ICollection<Document> Documents { get; } = new List<Document>();
    public StatusState Status { get; set; }
    public bool IsDeleted { get; set; }
    public int UpdateUserId { get; set; }
    public string UpdateUsername { get; set; }
    public DateTime UpdateDate { get; set; }
}
