using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.TableBuilders;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.TableBuilders
{
    /// <summary>
    /// Builds and queries table builder definitions for one object type.
    /// </summary>
    public interface ITableBuilderManager
    {
        /// <summary>
        /// When showInterim is true, interim groupings are requested in the result.
        /// </summary>
        Task<IEnumerable<TableBuilderGrouping>> GetAllAsync(ObjectType objectType, UserPrincipalities userPrincipalities, bool showInterim);
        
        Task<IEnumerable<TableBuilderGrouping>> GetDrillDownsAsync(ObjectType objectType, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Gets the data that lies behind the Table Builder data.
        /// </summary>
        /// <param name="objectId">Object ID to look for results against.</param>
        /// <param name="tableBuilderId">Table builder ID.</param>
        /// <param name="startRow">The row to start with.</param>
        /// <param name="maxRows">The maximum numbers of rows to return.</param>
        /// <param name="summaryTableId">The ID of the summary table to include values from.</param>
        /// <param name="interimTableId">The ID of the interim table to include values from.</param>
        /// <returns>A collection of rows. Each row is a collection of columns.</returns>
        Task<IEnumerable<ICollection<object>>> GetDataAsync(long objectId, int tableBuilderId, long startRow, long maxRows, int? summaryTableId = null, int? interimTableId = null);
        
        Task<IEnumerable<TableBuilderSelectedColumn>> GetColumnsAsync(int tableBuilderId, int objectId);

        Task<TableBuilder> GetAsync(int tableBuilderId);

        Task<TableBuilder> GetByNameAsync(ObjectType objectType, string name);
        
        /// <summary>
        /// cloneTableBuilderId names a table builder to copy from.
        /// </summary>
        Task<int> AddAsync(UserPrincipalities userPrincipalities, TableBuilder tableBuilder, int cloneTableBuilderId);
        
        Task<int> UpdateAsync(UserPrincipalities userPrincipalities, TableBuilder tableBuilder);
        
        /// <summary>
        /// Returns a bool where the other deletes return nothing.
        /// </summary>
        Task<bool> DeleteAsync(UserPrincipalities userPrincipalities, int tableBuilderId);
        
        /// <summary>
        /// Returns errors that can stop the delete, scoped to one database.
        /// </summary>
        Task<IEnumerable<TableBuilderDeleteError>> ValidateDeleteAsync(int tableBuilderId, int databaseId);

        /// <summary>
        /// Builds a dashboard widget from a table builder widget and returns it.
        /// </summary>
        Task<DashboardWidget> AddWidgetAsync(DashboardWidget widget, TableBuilderWidget tableBuilderWidget);

    }
}
