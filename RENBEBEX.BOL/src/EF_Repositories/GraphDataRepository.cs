/*
 * Passes graph settings to two graphing procedures. One returns summaries over the filtered data
 * and the other returns the raw data points.
 */
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class GraphDataRepository : baseMP5DBRepository
    {
        public GraphDataRepository(int databaseId)
            : base(databaseId)
        { }

        public IEnumerable<sproc_WEB_Graphing_FilteredDataSummary_Json_Result> GetSummaryData(ClientData.GraphSettings graphSettings)
        {
            // Goes through m_MP5DB rather than MP5DB and returns the procedure result without
            // copying it into a list. The summary function, category and series are passed only to
            // this procedure.
            return m_MP5DB.sproc_WEB_Graphing_FilteredDataSummary_Json(
                graphSettings.SelectionID,
                graphSettings.StartDate,
                graphSettings.EndDate,
                graphSettings.SamplePoints,
                graphSettings.Variables,
                graphSettings.Sources,
                graphSettings.SampleTypes,
                graphSettings.SummaryFunction,
                graphSettings.Category,
                graphSettings.Series);
        }

        public List<sproc_WEB_Graphing_FilteredDataPoints_Json_Result> GetPointData(ClientData.GraphSettings graphSettings)
        {
            // Takes the same selection, date range and filter arguments as the summary call, but
            // no grouping ones. Rows are copied into a list before returning.
            return MP5DB.sproc_WEB_Graphing_FilteredDataPoints_Json(
                graphSettings.SelectionID,
                graphSettings.StartDate,
                graphSettings.EndDate,
                graphSettings.SamplePoints,
                graphSettings.Variables,
                graphSettings.Sources,
                graphSettings.SampleTypes).ToList();
        }
    }
}
