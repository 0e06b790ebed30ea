using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.TableBuilders
{
    /// <summary>
    /// Links a dashboard widget to a table builder and the object it shows. The object ids are
    /// long, while the builder ids are int. Null summary or interim ids mean those tables are not
    /// used.
    /// </summary>
    public class TableBuilderWidget
    {
        /// <summary>
        /// 1 Gets or sets the dashboard widget identifier
        /// </summary>
        public int DashboardWidgetId { get; set; }

        /// <summary>
        /// 2 Gets or sets the table builder identifier
        /// </summary>
        public int TableBuilderId { get; set; }

        /// <summary>
        /// 3 Gets or sets the object identifier
        /// </summary>
        public long ObjectId { get; set; }

        /// <summary>
        /// 4 Gets or sets the object type
        /// </summary>
        public ObjectType ObjectType { get; set; }

        /// <summary>
        /// 5 Gets or sets the summary table builder identifier
        /// </summary>
        public int? SummaryTableBuilderId { get; set; }

        /// <summary>
        /// 6 Gets or sets the interim table builder identifier
        /// </summary>
        public int? InterimTableBuilderId { get; set; }

        /// <summary>
        /// 7 Gets or sets the root object identifier
        /// </summary>
        public long RootObjectId { get; set; }
    }
}
