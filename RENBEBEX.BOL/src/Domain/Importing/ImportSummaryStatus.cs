/*
 * A status message for the import summary with a row class, both defaulting to empty.
 */
using RENBEBEX.BOL.Extensions;

namespace RENBEBEX.BOL.Domain.Importing
{
    public class ImportSummaryStatus
    {
        public string Message { get; set; } = string.Empty;
        public string RowClass { get; set; } = string.Empty;
    }
}
