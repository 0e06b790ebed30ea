namespace RENBEBEX.DAL
{
    using RENBEBEX.DAL.Results.TableBuilders;
    using Microsoft.Data.SqlClient;
    using Microsoft.EntityFrameworkCore;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// TableBuilder DbContext
    /// </summary>
    public partial class DataDBContext : DbContext
    {
        /// <summary>
        /// Gets or sets the TableBuilder
        /// </summary>
        public DbSet<TableBuilderResult> TableBuilders { get; set; }

        /// <summary>
        /// Gets or sets the TableBuilder Selected Columns
        /// </summary>
        public DbSet<TableBuilderSelectedColumnResult> TableBuilderSelectedColumns { get; set; }

        /// <summary>
        /// Gets or sets the TableBuilder Ordered Columns
        /// </summary>
        public DbSet<TableBuilderOrderedColumnResult> TableBuilderOrderedColumns { get; set; }

        /// <summary>
        /// Gets or sets the TableBuilder Columns
        /// </summary>
        public DbSet<TableBuilderColumnResult> TableBuilderColumns { get; set; }

        /// <summary>
        /// Gets or sets the TableBuilder Widgets
        /// </summary>
        public DbSet<TableBuilderWidgetResult> TableBuilderWidgets { get; set; }

        /// <summary>
        /// Gets or sets the TableBuilder delete errors
        /// </summary>
        public DbSet<TableBuilderDeleteErrorResult> TableBuilderDeleteErrors { get; set; }

        /// <summary>
        /// Get all TableBuilder definitions
        /// </summary>
        /// <param name="objectType">the object type</param>
        /// <param name="showInterim">show interim tables</param>
        /// <returns>the list of TableBuilders</returns>
        public IEnumerable<TableBuilderResult> GetAllTableBuilders(int objectType, bool showInterim)
        {
            // A stored procedure call cannot be composed into further LINQ. ToList runs it exactly
            // once on the server, and any filtering must happen after that in memory.
            return this.TableBuilders
                .FromSqlRaw(
                    "dbo.usp_TableBuilder_List @p0, @p1",
                    objectType,
                    showInterim)
                .ToList();
        }

        /// <summary>
        /// Get the drill down TableBuilder definitions
        /// </summary>
        /// <param name="objectType">the object type</param>
        /// <returns>the list of TableBuilders</returns>
        public IEnumerable<TableBuilderResult> GetDrillDownTableBuilders(int objectType)
        {
            return this.TableBuilders
                .FromSqlRaw(
                    "dbo.usp_TableBuilder_ListDrillDownTable @p0",
                    objectType)
                .ToList();
        }

        /// <summary>
        /// Get TableBuilder by id
        /// </summary>
        /// <param name="id">The id</param>
        /// <returns>the TableBuilder</returns>
        public TableBuilderResult GetTableBuilder(int id)
        {
            // ToList must come before FirstOrDefault. EF cannot wrap an EXEC in a TOP query, so
            // the whole result is fetched and the first row is taken in memory. No row gives null.
            return this.TableBuilders
                .FromSqlRaw(
                    "dbo.usp_TableBuilder_Load @p0",
                    id)
                .ToList()
                .FirstOrDefault();
        }

        /// <summary>
        /// Get TableBuilder by name
        /// </summary>
        /// <param name="objectType">the object type</param>
        /// <param name="name">the name</param>
        /// <returns>the TableBuilder</returns>
        public TableBuilderResult GetTableBuilder(int objectType, string name)
        {
            // Trim makes names with leading or trailing spaces match the stored name. A null name
            // throws NullReferenceException here, before any database call.
            return this.TableBuilders
                .FromSqlRaw(
                    "dbo.usp_TableBuilder_LoadByName @p0, @p1",
                    objectType,
                    name.Trim())
                .ToList()
                .FirstOrDefault();
        }

        /// <summary>
        /// Get TableBuilder Selected Columns including configuration
        /// </summary>
        /// <param name="tableBuilderId">the TableBuilder id</param>
        /// <returns>the selected columns</returns>
        public IEnumerable<TableBuilderOrderedColumnResult> GetTableBuilderSelectedColumns(int tableBuilderId)
        {
            // This reads the configuration form of the selected columns into the ordered-column
            // shape. It is not the same procedure or shape as the three-argument overload.
            return this.TableBuilderOrderedColumns
                .FromSqlRaw(
                    "dbo.usp_TableBuilderSelectedColumn_ListConfiguration @p0",
                    tableBuilderId)
                .ToList();
        }

        /// <summary>
        /// Get TableBuilder Selected Columns
        /// </summary>
        /// <param name="tableBuilderId">the TableBuilder id</param>
        /// <param name="objectId">the object id</param>
        /// <param name="culture">the culture</param>
        /// <returns>the selected columns</returns>
        public IEnumerable<TableBuilderSelectedColumnResult> GetTableBuilderSelectedColumns(int tableBuilderId, int objectId, string culture)
        {
            // The culture string is passed through unchanged. Any localisation of the column data
            // is done by the procedure.
            return this.TableBuilderSelectedColumns
                .FromSqlRaw(
                    "dbo.usp_TableBuilderSelectedColumn_List @p0, @p1, @p2",
                    tableBuilderId,
                    objectId,
                    culture)
                .ToList();
        }

        /// <summary>
        /// Get TableBuilder columns
        /// </summary>
        /// <param name="tableBuilderId">the TableBuilder id</param>
        /// <returns>the columns</returns>
        public IEnumerable<TableBuilderColumnResult> GetTableBuilderColumns(int tableBuilderId)
        {
            return this.TableBuilderColumns
                .FromSqlRaw(
                    "dbo.usp_TableBuilderColumn_List @p0",
                    tableBuilderId)
                .ToList();
        }

        /// <summary>
        /// Save TableBuilder Widget
        /// </summary>
        /// <param name="dashboardWidgetId">The dashboard widget id</param>
        /// <param name="tableBuilderId">the TableBuilder id</param>
        /// <param name="objectId">the object id</param>
        /// <param name="summaryTableBuilderId">the summary TableBuilder id</param>
        /// <param name="interimTableBuilderId">the interim TableBuilder id</param>
        /// <param name="rootObjectId">the root object id</param>
        /// <param name="objectType">the object type</param>
        public void SaveTableBuilderWidget(
            int dashboardWidgetId,
            int tableBuilderId,
            long objectId,
            int? summaryTableBuilderId,
            int? interimTableBuilderId,
            long rootObjectId,
            int objectType)
        {
            // Explicit types matter here. The object ids are bigint, and the summary and interim
            // ids may be missing, so their SQL types cannot be inferred from the value alone.
            // Placeholder order must follow the procedure's signature.
            this.Database.ExecuteSqlRaw(
                "dbo.usp_TableBuilderWidget_Save @p0, @p1, @p2, @p3, @p4, @p5, @p6",
                CreateSqlParameter("@p0", dashboardWidgetId, SqlDbType.Int),
                CreateSqlParameter("@p1", tableBuilderId, SqlDbType.Int),
                CreateSqlParameter("@p2", objectId, SqlDbType.BigInt),
                CreateSqlParameter("@p3", summaryTableBuilderId, SqlDbType.Int),
                CreateSqlParameter("@p4", interimTableBuilderId, SqlDbType.Int),
                CreateSqlParameter("@p5", rootObjectId, SqlDbType.BigInt),
                CreateSqlParameter("@p6", objectType, SqlDbType.Int));
        }

        /// <summary>
        /// Delete TableBuilder Widget
        /// </summary>
        /// <param name="dashboardWidgetId">the dashboard widget id</param>
        public void DeleteTableBuilderWidget(int dashboardWidgetId)
        {
            // This removes only the widget link for this dashboard widget. The table layout itself
            // is deleted by DeleteTableBuilder.
            this.Database.ExecuteSqlRaw("dbo.usp_TableBuilderWidget_Delete @p0", dashboardWidgetId);
        }

        /// <summary>
        /// Get TableBuilder Widget details by dashboard widget id
        /// </summary>
        /// <param name="dashboardWidgetId">the dashboard widget id</param>
        /// <returns>the TableBuilder Widget details</returns>
        public TableBuilderWidgetResult GetTableBuilderWidget(int dashboardWidgetId)
        {
            // No widget row gives null, not an exception.
            return this.TableBuilderWidgets
                .FromSqlRaw(
                    "dbo.usp_TableBuilderWidget_Load @p0",
                    dashboardWidgetId)
                .ToList()
                .FirstOrDefault();
        }

        /// <summary>
        /// Save TableBuilder
        /// </summary>
        /// <param name="tableBuilderId">the TableBuilder id</param>
        /// <param name="name">the name</param>
        /// <param name="highlightBreaches">highlight breaches</param>
        /// <param name="isCommon">is available to all users</param>
        /// <param name="summaryType">the summary type</param>
        /// <param name="timeSeries">the time series grouping</param>
        /// <param name="suppressEmptyColumns">suppress empty columns</param>
        /// <param name="updateUserId">the update user id</param>
        /// <param name="cloneTableBuilderId">the table builder to clone</param>
        /// <param name="drillDownListTableId">the list table to drill down to</param>
        /// <returns>the id that was used to save the TableBuilder</returns>
        public int SaveTableBuilder(
            int tableBuilderId,
            string name,
            bool? highlightBreaches,
            bool isCommon,
            byte? summaryType,
            byte? timeSeries,
            bool? suppressEmptyColumns,
            int updateUserId,
            int? cloneTableBuilderId,
            int? drillDownListTableId)
        {
            // The id goes in and comes back as the saved id, so a new layout or a cloned one
            // reports its new id. The clone source is a separate argument, @p8.
            SqlParameter id = CreateSqlParameter("@p0", tableBuilderId, SqlDbType.Int);
            id.Direction = ParameterDirection.InputOutput;
            this.Database.ExecuteSqlRaw(
                "dbo.usp_TableBuilder_Save @p0 OUT, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9",
                id,
                CreateSqlParameter("@p1", name, SqlDbType.NVarChar),
                CreateSqlParameter("@p2", highlightBreaches, SqlDbType.Bit),
                CreateSqlParameter("@p3", isCommon, SqlDbType.Bit),
                CreateSqlParameter("@p4", summaryType, SqlDbType.TinyInt),
                CreateSqlParameter("@p5", timeSeries, SqlDbType.TinyInt),
                CreateSqlParameter("@p6", suppressEmptyColumns, SqlDbType.Bit),
                CreateSqlParameter("@p7", updateUserId, SqlDbType.Int),
                CreateSqlParameter("@p8", cloneTableBuilderId, SqlDbType.Int),
                CreateSqlParameter("@p9", drillDownListTableId, SqlDbType.Int));
            // Convert is used rather than an unboxing cast, so any numeric type the driver returns
            // is accepted. A database null becomes 0, not an exception.
            return Convert.ToInt32(id.Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Save TableBuilder Column
        /// </summary>
        /// <param name="tableBuilderId">the TableBuilder id</param>
        /// <param name="columnId">the column id</param>
        /// <param name="order">the order</param>
        /// <param name="isPrimaryOrder">is primary order by</param>
        /// <param name="orderDescending">is order by descending</param>
        public void SaveTableBuilderColumn(int tableBuilderId, int columnId, int order, bool isPrimaryOrder, bool orderDescending)
        {
            // Arguments bind as @p0 to @p4 in this order. The two flags are the fourth and fifth
            // arguments, and swapping them would still compile.
            this.Database.ExecuteSqlRaw(
                "dbo.usp_TableBuilderSelectedColumn_Save @p0, @p1, @p2, @p3, @p4",
                tableBuilderId,
                columnId,
                order,
                isPrimaryOrder,
                orderDescending);
        }

        /// <summary>
        /// Remove TableBuilder Column
        /// </summary>
        /// <param name="tableBuilderId">the TableBuilder id</param>
        /// <param name="columnId">the column id</param>
        public void RemoveTableBuilderColumn(int tableBuilderId, int columnId)
        {
            // This removes a single column from one layout. The other selected columns are left as
            // they are.
            this.Database.ExecuteSqlRaw(
                "dbo.usp_TableBuilderSelectedColumn_Remove @p0, @p1",
                tableBuilderId,
                columnId);
        }

        /// <summary>
        /// Delete TableBuilder
        /// </summary>
        /// <param name="tableBuilderId">the TableBuilder id</param>
        public void DeleteTableBuilder(int tableBuilderId)
        {
            // This call does no dependency check of its own. Run ValidateTableBuilderDelete first
            // to find objects that still use the layout.
            this.Database.ExecuteSqlRaw(
                "dbo.usp_TableBuilder_Delete @p0",
                tableBuilderId);
        }

        /// <summary>
        /// Validate any objects that are using the TableBuilder
        /// </summary>
        /// <param name="tableBuilderId">the TableBuilder to delete</param>
        /// <returns>an TableBuilder DeleteErrorResult</returns>
        public IEnumerable<TableBuilderDeleteErrorResult> ValidateTableBuilderDelete(int tableBuilderId)
        {
            // Each row returned describes an object still using the layout. An empty list means
            // nothing was reported as blocking the delete.
            return this.TableBuilderDeleteErrors
                .FromSqlRaw(
                    "dbo.usp_TableBuilder_ValidateDelete @p0",
                    tableBuilderId)
                .ToList();
        }

        /// <summary>
        /// Builds the table builder model.
        /// </summary>
        /// <param name="modelBuilder">The model builder.</param>
        private void BuildTableBuilderModel(ModelBuilder modelBuilder)
        {
            // All table builder result types are procedure outputs with no key. They are read-only
            // to EF and can never be saved through the context.
            modelBuilder.Entity<TableBuilderResult>().HasNoKey();
            modelBuilder.Entity<TableBuilderSelectedColumnResult>().HasNoKey();
            modelBuilder.Entity<TableBuilderOrderedColumnResult>().HasNoKey();
            modelBuilder.Entity<TableBuilderColumnResult>().HasNoKey();
            modelBuilder.Entity<TableBuilderWidgetResult>().HasNoKey();
            modelBuilder.Entity<TableBuilderDeleteErrorResult>().HasNoKey();
        }
    }
}
