/*
 * Named export with a grouping and a get-only, initially empty, list of formats.
 */
namespace RENBEBEX.BOL.Domain.Selections
{
    using RENBEBEX.BOL.Domain.Enums.Exports;

    public class ExportDetails
    {
        public string Name { get => field; set => field = value; } = string.Empty;

        public ICollection<ExportFormat> ExportFormats { get; } = [];

        public ExportGrouping Grouping { get; set; }
    }
}
