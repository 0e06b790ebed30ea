namespace RENBEBEX.PrinoNex.Models.Responses.Importers
{
    /// <summary>
    /// A folder of file importers, mapped by matching names from BOL.Domain.Importers.AutoImportFolder (ImporterProfile):
    /// the importers are Id/Name pairs.
    /// </summary>
    public class AutoImportFolderResponse
    {
        public string BaseStyle { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public ICollection<KeyValuePair<int, string>> AutoImports { get; } = new List<KeyValuePair<int, string>>();
    }
}
