/*
 * Links a dashboard widget to a table builder and objects.
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.TableBuilders
{
    public class TableBuilderWidgetResult
    {
        public int lDashboardWidgetId { get; set; }
        public int lTableBuilderId { get; set; }
        /// <summary>
        /// lObjectId and lRootObjectId are longs while the other ids are ints. The summary and
        /// interim builder ids are nullable.
        /// </summary>
        public long lObjectId { get; set; }
        public int? lSummaryTableBuilderId { get; set; }
        public int? lInterimTableBuilderId { get; set; }
        public long lRootObjectId { get; set; }
        public int lObjectTypeId { get; set; }
    }

}
