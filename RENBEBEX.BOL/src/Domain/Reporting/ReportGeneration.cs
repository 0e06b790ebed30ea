using RENBEBEX.BOL.Domain.Enums.Reporting;
using System.Data;

namespace RENBEBEX.BOL.Domain.Reporting
{
    using DataTable = global::System.Data.DataTable;
    /// <summary>
    /// The outcome code of a report run, plus its table. Data can be null, for example when the run
    /// produced nothing.
    /// </summary>
    public class ReportGeneration
    {
        /// <summary>
        /// 1. Gets or sets the result
        /// </summary>
        public ReportGenerationResult Result { get; set; }

        /// <summary>
        /// 2. Gets or sets the datatable
        /// </summary>
        public DataTable? Data { get; set; }
    }
}
