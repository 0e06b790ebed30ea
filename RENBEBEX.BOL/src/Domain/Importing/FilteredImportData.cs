using RENBEBEX.BOL.Domain.Enums.Importing;
using System;

namespace RENBEBEX.BOL.Domain.Importing
{
	/// <summary>
	/// An import row for display, with names as text in place of ids and the resolution state of
	/// each field.
	/// </summary>
	public class FilteredImportData
	{
    /// <summary>Auto-generated id in database.</summary>
    public long Id { get; set; }
    /// <summary>Variable of data.</summary>
    public string Variable { get; set; }

    /// <summary>Site of data.</summary>
    public string Site { get; set; }

    /// <summary>SamplePoint of data.</summary>
    public string SamplePoint { get; set; }

    /// <summary>DataSource of data.</summary>
    public string DataSource { get; set; }

    /// <summary>Date of the data.</summary>
    public DateTime? Date { get; set; }

    /// <summary>Value of the data.</summary>
    public string Value { get; set; }

		/// <summary>
		/// Free-edit text.
		/// </summary>
		public string Comment { get; set; }

    /// <summary>SampleType of the data.</summary>
    public string SampleType { get; set; }

    /// <summary>SampleReference of the data.</summary>
    public string SampleReference { get; set; }

    /// <summary>LabReference of the data.</summary>

    public string LabReference { get; set; }

    /// <summary>Variable resolution status.</summary>
    public ResolutionStatus VariableStatus { get; set; }

    /// <summary>Sample point resolution status.</summary>
    public ResolutionStatus SamplePointStatus { get; set; }

    /// <summary>Site resolution status.</summary>
    public ResolutionStatus SiteStatus { get; set; }

    /// <summary>Data source resolution status.</summary>
    public ResolutionStatus DataSourceStatus { get; set; }

    /// <summary>Sample type resolution status.</summary>
    public ResolutionStatus SampleTypeStatus { get; set; }

    /// <summary>Sample reference resolution status.</summary>
    public ResolutionStatus SampleReferenceStatus { get; set; }

    /// <summary>Lab reference resolution status.</summary>
    public ResolutionStatus LabReferenceStatus { get; set; }

    /// <summary>Date resolution status.</summary>
    public ResolutionStatus DateStatus { get; set; }

    /// <summary>Value resolution status.</summary>
    public ResolutionStatus ValueStatus { get; set; }
	}
}
