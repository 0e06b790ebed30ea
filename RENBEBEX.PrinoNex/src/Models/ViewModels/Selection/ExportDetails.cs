/*
 * Describes one export by its name, a standard flag and its formats. ExportFormats starts empty
 * and only this class can replace it, so callers add formats to it. ExportFormat pairs an id with
 * an ExportType.
 */
using System.Collections.ObjectModel;
using RENBEBEX.BOL.Domain.Exports;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Selection
{
    public class ExportDetails
    {
        public ExportDetails()
        {
            ExportFormats = new Collection<ExportFormat>();
        }

        public string Name { get; set; }

        public Collection<ExportFormat> ExportFormats { get; private set; }

        public bool IsStandard { get; set; }
    }

    public class ExportFormat
    {
        public int Id { get; set; }
        public ExportType Format { get; set; }
    }
}
