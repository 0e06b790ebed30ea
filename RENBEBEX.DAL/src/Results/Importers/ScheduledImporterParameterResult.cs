namespace RENBEBEX.DAL.Results.Importers;
#pragma warning disable CS1591

/// <summary>
/// Holds one parameter row: two ids, sName and sValue strings with no initializer, so they are null
/// until set, and a bEncrypted flag.
/// </summary>
public class ScheduledImporterParameterResult
{
    public int lAutoImport_ScheduledImportParameterId { get; set; }

    public int lAutoImportId { get; set; }

    public string sName { get; set; }

    public string sValue { get; set; }

    public bool bEncrypted { get; set; }
}
