/*
 * Holds one row of paged selection data. It carries data, variable, sample point and source ids, a
 * row number and total row count, and importance. It also has breach info, display text for site,
 * sample point, variable and source, a date, the value as text plus an optional numeric value, a
 * tag, and sample details. Every numeric and date member is nullable, while every string member is
 * declared required through null!.
 */
using System;

namespace RENBEBEX.DAL.Results.Selections;

public partial class sproc_WEB_Selection_Data_Paged_Result
{
    public long? lDataID { get; set; }

    public int? lVariableID { get; set; }

    public int? lSamplePointID { get; set; }

    public int? lSourceID { get; set; }

    /// <summary>
    /// Row position and total row count use long?, which is wider than the int ids beside them.
    /// </summary>
    public long? rowNum { get; set; }

    public long? TotalRows { get; set; }

    public int? lImportance { get; set; }

    public string sBreachInfo { get; set; } = null!;

    public string Site { get; set; } = null!;

    public string SamplePoint { get; set; } = null!;

    public string Variable { get; set; } = null!;

    public string Source { get; set; } = null!;

    public DateTime? Date { get; set; }

    /// <summary>
    /// The value is held as text. NumericValue is a separate nullable double, so a row can carry
    /// text that has no numeric form.
    /// </summary>
    public string Value { get; set; } = null!;

    public string Tag { get; set; } = null!;

    public double? NumericValue { get; set; }

    public string SampleRef { get; set; } = null!;

    public string Comment { get; set; } = null!;

    public string SampleType { get; set; } = null!;

    public string LabReference { get; set; } = null!;

    public string Qualifier { get; set; } = null!;
}
