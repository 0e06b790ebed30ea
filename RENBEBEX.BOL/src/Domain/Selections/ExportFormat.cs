/*
 * Pairs an integer id with a FormatType value.
 */
namespace RENBEBEX.BOL.Domain.Selections
{
    using RENBEBEX.BOL.Domain.Enums.Exports;

    public class ExportFormat
    {
        public int Id { get; set; }

        public FormatType Format { get; set; }
    }
}
