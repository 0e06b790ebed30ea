/*
 * Describes one aggregate: its variable, function and value, target variable, data source and
 * sample type, save, history, frequency and cycle settings, and lists of related ids and
 * documents.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

public class AggregateResponse : StandardEntityResponse
{
    public int              Id                     { get; set; }
    public string?          Name                   { get; set; }
    public bool             IsActive               { get; set; }
    public int?             DecimalPlaces          { get; set; }
    public string?          Description            { get; set; }
    public Status           Status                 { get; set; }
    public int?             VariableId             { get; set; }
    /// <summary>
    /// Function, SaveOption and HistoryOption are raw nullable ints, not enums, so their codes are
    /// not checked here.
    /// </summary>
    public int?             Function               { get; set; }
    public double?          Value                  { get; set; }
    public int?             TargetVariableId       { get; set; }
    public int?             TargetDataSourceId     { get; set; }
    public int?             TargetSampleTypeId     { get; set; }
    public int?             SaveOption             { get; set; }
    public int?             HistoryOption          { get; set; }
    public int?             FrequencyId            { get; set; }
    public int?             StartId                { get; set; }
    public AggregateCycle?  Cycle                  { get; set; }
    /// <summary>
    /// CycleFrom and CycleTo are bytes, limited to 0 to 255, and sit beside CycleDateFrom and
    /// CycleDateTo as separate nullable bounds.
    /// </summary>
    public byte?            CycleFrom              { get; set; }
    public byte?            CycleTo                { get; set; }
    public DateTime?        CycleDateFrom          { get; set; }
    public DateTime?        CycleDateTo            { get; set; }
    /// <summary>
    /// These flags are kept apart from DataSourceIds and SampleTypeIds; nothing here ties a true
    /// flag to an empty list.
    /// </summary>
    public bool             IncludeAllDataSources  { get; set; }
    public bool             IncludeAllSampleTypes  { get; set; }

    /// <summary>
    /// Get-only and starting empty, so these lists cannot be reassigned, only added to.
    /// </summary>
    public ICollection<int> CalculationGroupIds    { get; } = new List<int>();
    public ICollection<int> SamplePointIds         { get; } = new List<int>();
    public ICollection<int> SamplePointGroupIds    { get; } = new List<int>();
    public ICollection<int> DataSourceIds          { get; } = new List<int>();
    public ICollection<int> SampleTypeIds          { get; } = new List<int>();
    public ICollection<DocumentResponse> Documents { get; } = new List<DocumentResponse>();
    /// <summary>
    /// Unlike the lists above, this has a setter and is typed IEnumerable, so it can be replaced
    /// wholesale, including with null, but not added to.
    /// </summary>
    public IEnumerable<string> FilterStrings       { get; set; } = new List<string>();
}
