using RENBEBEX.BOL.Domain.Enums.Importing;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Importing
{
  /// <summary>
  /// A row of data being imported.
  /// </summary>
  public class ImportData
  {
    /// <summary>Auto-generated id of data item.</summary>
    public long Id { get; set; }
    /// <summary>Auto-generated id given to parsed file.</summary>
    public int BatchId { get; set; }

    /// <summary>Variable id of data.</summary>
    public int? VariableId { get; set; }
    /// <summary>Original text of variable.</summary>
    public string OriginalVariable { get; set; }

    /// <summary>Site id of data.</summary>
    public int? SiteId { get; set; }
    /// <summary>Original text of site.</summary>
    public string OriginalSite { get; set; }

    /// <summary>SamplePoint id of data.</summary>
    public int? SamplePointId { get; set; }
    /// <summary>Original text of sample point.</summary>
    public string OriginalSamplePoint { get; set; }

    /// <summary>DataSource id of data.</summary>
    public int? DataSourceId { get; set; }
    /// <summary>Original text of data source.</summary>
    public string OriginalDataSource { get; set; }

    /// <summary>Date of the data.</summary>
    public DateTime? Date { get; set; }
    /// <summary>Original text of the date.</summary>
    public string OriginalDate { get; set; }
    /// <summary>Original text of the date time.</summary>
    public string OriginalTime { get; set; }
	  /// <summary>Original text of the value.</summary>
	  public string OriginalValue { get; set; }
    /// <summary>Expected culture of the value.</summary>
    public string OriginalValueCulture { get; set; }
    /// <summary>Value of the data after conversion to the storage unit.</summary>
    public double? ConvertedValue { get; set; }
    /// <summary>Value of the data.</summary>
    public string Value { get; set; }
    /// <summary>Comment of the data.</summary>
    public string Comment { get; set; }

    /// <summary>SampleType id of the data.</summary>
    public int? SampleTypeId { get; set; }
    /// <summary>Original text of sample type.</summary>
    public string OriginalSampleType { get; set; }

    /// <summary>SampleReference id of the data.</summary>
    public int? SampleReferenceId { get; set; }
    /// <summary>Original text of sample reference.</summary>
    public string OriginalSampleReference { get; set; }
    /// <summary>SampleReference of sample.</summary>
    public string SampleReference { get; set; }

    /// <summary>LabReference id of the data.</summary>
    public int? LabReferenceId { get; set; }
    /// <summary>Original text of lab reference.</summary>
    public string OriginalLabReference { get; set; }
    /// <summary>LabReference of sample.</summary>
    public string LabReference { get; set; }

    /// <summary>Tag of the data.</summary>
    public string Tag { get; set; }

    /// <summary>End date of the data.</summary>
    public DateTime? EndDate { get; set; }
    /// <summary>Original text of end date.</summary>
    public string OriginalEndDate { get; set; }
    /// <summary>Original text of end time.</summary>
    public string OriginalEndTime { get; set; }

    /// <summary>XLocation of data.</summary>
    public double? LocationX { get; set; }
    /// <summary>Original text of X location.</summary>
    public string OriginalLocationX { get; set; }

    /// <summary>YLocation of data.</summary>
    public double? LocationY { get; set; }
    /// <summary>Original text of Y location.</summary>
    public string OriginalLocationY { get; set; }

    /// <summary>ZLocation of data.</summary>
    public double? LocationZ { get; set; }

    /// <summary>Original text of Z location.</summary>
    public string OriginalLocationZ { get; set; }
    /// <summary>Unit id of the data.</summary>
    public int? UnitId { get; set; }
    /// <summary>Original text of unit.</summary>
    public string OriginalUnit { get; set; }

    /// <summary>Analysed on date of the data.</summary>
    public DateTime? AnalysedOn { get; set; }
    /// <summary>Original text of analysed on.</summary>
    public string OriginalAnalysedOn { get; set; }

    /// <summary>Detection limit of the data.</summary>
    public double? DetectionLimit { get; set; }
    /// <summary>Original text of detection limit.</summary>
    public string OriginalDetectionLimit { get; set; }

    /// <summary>Test method of the data.</summary>
    public string TestMethod { get; set; }

    /// <summary>Uncertainty of the data.</summary>
    public double? Uncertainty { get; set; }
    /// <summary>Original text of uncertainty.</summary>
    public string OriginalUncertainty { get; set; }

    /// <summary>Data qualifier of the data.</summary>
    public string DataQualifier { get; set; }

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

    /// <summary>Has the data been auto validated to pick up exceedances?</summary>
    public bool HasBeenAutoValidated { get; set; }

    /// <summary>A hyperlink to an off-line resource.</summary>
    public string Hyperlink { get; set; }

    /// <summary>Has imported data changed?</summary>
    public bool HasChanged { get; set; }

    /// <summary>Is an import item a duplicate of existing data?</summary>
    public bool IsDuplicate { get; set; }

    /// <summary>Read-write collection of all embedded user defined values.</summary>
    public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);
	}
}
