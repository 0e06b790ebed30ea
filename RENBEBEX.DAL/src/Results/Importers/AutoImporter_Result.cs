namespace RENBEBEX.DAL.Results.Importers;
#pragma warning disable CS1591

/// <summary>
/// Pairs an optional lAutoImportID with an optional sImporter string.
/// </summary>
public class AutoImporter_Result
{
    public int? lAutoImportID { get; set; }
    public string? sImporter { get; set; }
}
