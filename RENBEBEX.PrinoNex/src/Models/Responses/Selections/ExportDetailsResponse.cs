/*
 * Describes an export: name, grouping and its list of formats, each an id with a format type.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Selections
{
    public class ExportDetailsResponse
    {
        public string? Name { get; set; }
        public BOL.Domain.Enums.Exports.ExportGrouping Grouping { get; set; }
        /// <summary>
        /// Getter-only and never null; nothing stops the same format appearing twice.
        /// </summary>
        public ICollection<ExportFormatResponse> ExportFormats { get; } = new List<ExportFormatResponse>();
    }

    public class ExportFormatResponse
    {
        public int Id { get; set; }
        public BOL.Domain.Enums.Exports.FormatType Format { get; set; }
    }
}
