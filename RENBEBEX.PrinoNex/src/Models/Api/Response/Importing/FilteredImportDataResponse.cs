/*
 * One imported row with every field given as display text except Date, which is a nullable
 * DateTime. Nine of those fields are paired with a ResolutionStatus; Comment has none.
 */
using System;
using RENBEBEX.BOL.Domain.Enums.Importing;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Importing;

public class FilteredImportDataResponse
{
    /// <summary>
    /// Id is a long, the same type as ImportDataResponse.Id.
    /// </summary>
    public long Id { get; set; }

    public string Variable { get; set; }

    public string Site { get; set; }

    public string SamplePoint { get; set; }

    public string DataSource { get; set; }

    /// <summary>
    /// Date is the only value that is not a string, and it is nullable, so a row may carry no date
    /// at all.
    /// </summary>
    public DateTime? Date { get; set; }

    public string Value { get; set; }

    public string Comment { get; set; }

    public string SampleType { get; set; }

    public string SampleReference { get; set; }

    public string LabReference { get; set; }

    /// <summary>
    /// Each of the nine status properties covers the field of the same name and is set on its own;
    /// none is derived from the text values above.
    /// </summary>
    public ResolutionStatus VariableStatus { get; set; }

    public ResolutionStatus SamplePointStatus { get; set; }

    public ResolutionStatus SiteStatus { get; set; }

    public ResolutionStatus DataSourceStatus { get; set; }

    public ResolutionStatus SampleTypeStatus { get; set; }

    public ResolutionStatus SampleReferenceStatus { get; set; }

    public ResolutionStatus LabReferenceStatus { get; set; }

    public ResolutionStatus DateStatus { get; set; }

    public ResolutionStatus ValueStatus { get; set; }
}
