/*
 * Manages table builder definitions: it reads them, adds and updates them along with their
 * selected columns, and deletes them. Updates and deletes go ahead only for the owner or an admin.
 * New dashboard widgets are linked to a table builder, and delete-validation errors are turned
 * into translated messages. Most calls pass straight through to repositories. Add and update first
 * write the table builder, then reconcile its selected columns using the new or updated Id.
 */
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.TableBuilders;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.BOL.Interfaces.Managers.TableBuilders;
using RENBEBEX.BOL.Interfaces.Repositories.Data.TableBuilders;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.TableBuilders
{
    public class TableBuilderManager(
        ITableBuilderRepository tableBuilderRepository, 
        ITableBuilderSelectedColumnRepository tableBuilderSelectedColumnRepository, 
        ITableBuilderColumnRepository tableBuilderColumnRepository, 
        IAssociatedObjectUpdateService associatedObjectUpdateService, 
        IRoleChecker roleChecker, 
        IDashboardManager dashboardManager,
        Func<int, ITableBuilderWidgetRepository> tableBuilderWidgetRepositoryFunc, 
        ITranslationService translationService) : ITableBuilderManager
    {
        private readonly ITableBuilderRepository _tableBuilderRepository = tableBuilderRepository;
        private readonly ITableBuilderSelectedColumnRepository _tableBuilderSelectedColumnRepository = tableBuilderSelectedColumnRepository;
        private readonly ITableBuilderColumnRepository _tableBuilderColumnRepository = tableBuilderColumnRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService = associatedObjectUpdateService;
        private readonly IRoleChecker _roleChecker = roleChecker;
        private readonly IDashboardManager _dashboardManager = dashboardManager;
        /// <summary>
        /// Factory keyed by a database id; it yields the widget repository for that database, so
        /// widget links are stored per database.
        /// </summary>
        private readonly Func<int, ITableBuilderWidgetRepository> _tableBuilderWidgetRepositoryFunc = tableBuilderWidgetRepositoryFunc;
        private readonly ITranslationService _translationService = translationService;

        public Task<IEnumerable<TableBuilderGrouping>> GetAllAsync(ObjectType objectType, UserPrincipalities userPrincipalities, bool showInterim)
        {
            return _tableBuilderRepository.GetAllAsync(objectType, userPrincipalities, showInterim);
        }

        public Task<IEnumerable<TableBuilderGrouping>> GetDrillDownsAsync(ObjectType objectType, UserPrincipalities userPrincipalities)
        {
            return _tableBuilderRepository.GetDrillDownsAsync(objectType, userPrincipalities);
        }

        public Task<IEnumerable<TableBuilderSelectedColumn>> GetColumnsAsync(int tableBuilderId, int objectId)
        {
            return _tableBuilderSelectedColumnRepository.GetForAsync(tableBuilderId, objectId);
        }

        /// <summary>
        /// Returns the table builder's data rows for the object, paged by startRow and maxRows. An
        /// unknown tableBuilderId yields an empty list rather than null.
        /// </summary>
        public async Task<IEnumerable<ICollection<object>>> GetDataAsync(long objectId, int tableBuilderId, long startRow, long maxRows, int? summaryTableId, int? interimTableId)
        {
            var tableBuilder = await _tableBuilderRepository.GetAsync(tableBuilderId).ConfigureAwait(false);
            IEnumerable<ICollection<object>> data = new List<ICollection<object>>();
            if (tableBuilder != null)
            {
                data = await _tableBuilderRepository.GetDataAsync(tableBuilder, objectId, startRow, maxRows, summaryTableId, interimTableId).ConfigureAwait(false);
            }

            return data;
        }

        /// <summary>
        /// Loads the definition, then appends its available columns and selected columns from their
        /// own repositories. Returns null when the id is not found.
        /// </summary>
        public async Task<TableBuilder> GetAsync(int tableBuilderId)
        {
            var tableBuilder = await _tableBuilderRepository.GetAsync(tableBuilderId).ConfigureAwait(false);
            if (tableBuilder != null)
            {
                tableBuilder.Columns.AddRange(await _tableBuilderColumnRepository.GetForAsync(tableBuilderId).ConfigureAwait(false));
                tableBuilder.SelectedColumns.AddRange(await _tableBuilderSelectedColumnRepository.GetForAsync(tableBuilderId).ConfigureAwait(false));
            }

            return tableBuilder;
        }

        public async Task<bool> DeleteAsync(UserPrincipalities userPrincipalities, int tableBuilderId)
        {
            var tableBuilder = await _tableBuilderRepository.GetAsync(tableBuilderId).ConfigureAwait(false);
            if (tableBuilder != null)
            {
                // Deletion requires a non-null OwnerId plus either a matching desktop user id or
                // the admin role. A table builder with a null OwnerId cannot be deleted even by an
                // admin. Returns false when it is missing or the caller is not permitted.
                if (tableBuilder.OwnerId != null && (tableBuilder.OwnerId == userPrincipalities.GetDesktopUserId() || _roleChecker.HasAdmin(userPrincipalities)))
                {
                    await _tableBuilderRepository.DeleteAsync(tableBuilderId).ConfigureAwait(false);
                    return true;
                }
            }

            return false;
        }

        public Task<TableBuilder> GetByNameAsync(ObjectType objectType, string name)
        {
            return _tableBuilderRepository.GetByNameAsync(objectType, name);
        }

        public async Task<int> AddAsync(UserPrincipalities userPrincipalities, TableBuilder tableBuilder, int cloneTableBuilderId)
        {
            // Id is cleared so the repository treats the object as new. The Id it returns replaces
            // it, and 0 means nothing was added.
            tableBuilder.Id = 0;
            tableBuilder.Id = await _tableBuilderRepository.AddAsync(userPrincipalities, tableBuilder, cloneTableBuilderId).ConfigureAwait(false);
            if (tableBuilder.Id != 0)
            {
                // Selected columns are written only after the table builder has a real Id, since
                // each row is keyed by it.
                await UpdateSelectedColumnsAsync(tableBuilder).ConfigureAwait(false);
            }

            return tableBuilder.Id;
        }

        public async Task<int> UpdateAsync(UserPrincipalities userPrincipalities, TableBuilder tableBuilder)
        {
            var old = await _tableBuilderRepository.GetAsync(tableBuilder.Id).ConfigureAwait(false);
            if (old != null)
            {
                // The permission check uses the stored record's OwnerId, not the incoming
                // object's, so editing OwnerId on the input does not change who may update. Same
                // rule as DeleteAsync.
                if (old.OwnerId != null && (old.OwnerId == userPrincipalities.GetDesktopUserId() || _roleChecker.HasAdmin(userPrincipalities)))
                {
                    // A return of 0 from the repository skips the column reconciliation and is
                    // passed back to the caller.
                    tableBuilder.Id = await _tableBuilderRepository.UpdateAsync(userPrincipalities, tableBuilder).ConfigureAwait(false);
                    if (tableBuilder.Id != 0)
                    {
                        await UpdateSelectedColumnsAsync(tableBuilder).ConfigureAwait(false);
                    }

                    return tableBuilder.Id;
                }
            }

            // Returned when the record is missing or the caller is neither the owner nor an admin.
            return 0;
        }

        public async Task<DashboardWidget> AddWidgetAsync(DashboardWidget widget, TableBuilderWidget tableBuilderWidget)
        {
            // The dashboard widget must be created first, because its generated Id is what links
            // the table builder widget to it.
            var newWidget = await _dashboardManager.AddWidgetAsync(widget).ConfigureAwait(false);

            // A widget with no DatabaseId uses the repository for database 0.
            var tableBuilderWidgetRepository = _tableBuilderWidgetRepositoryFunc(widget.DatabaseId ?? 0);

            tableBuilderWidget.DashboardWidgetId = newWidget.Id;
            await tableBuilderWidgetRepository.AddAsync(tableBuilderWidget).ConfigureAwait(false);

            return newWidget;
        }

        /// <summary>
        /// The repository returns raw error keys with one parameter each. For LinkedToWidget, the
        /// parameter is read as a dashboard widget id. If the widget exists and its dashboard is
        /// found, the message names the widget title, the dashboard name and its owner. If the
        /// widget no longer exists, the leftover link is removed and the error is blanked. If the
        /// id does not parse or the dashboard is not found, the untranslated key is returned as is.
        /// </summary>
        public async Task<IEnumerable<TableBuilderDeleteError>> ValidateDeleteAsync(int tableBuilderId, int databaseId)
        {
            var errors = await _tableBuilderRepository.ValidateDeleteAsync(tableBuilderId).ConfigureAwait(false);
            foreach (var error in errors)
            {
                if (error.Error == "LinkedToWidget")
                {
                    if (int.TryParse(error.Parameter, out var dashboardWidgetId))
                    {
                        var widget = await _dashboardManager.GetWidgetAsync(dashboardWidgetId).ConfigureAwait(false);
                        if (widget != null)
                        {
                            var dashboard = await _dashboardManager.GetAsync(null, widget.DashboardId).ConfigureAwait(false);
                            if (dashboard != null)
                            {
                                error.Error = string.Format(CultureInfo.CurrentCulture, _translationService.GetTranslation(error.Error), widget.Title, dashboard.Name, dashboard.OwnerName);
                            }
                        }
                        else
                        {
                            // The stale link is deleted through the repository for the databaseId
                            // argument, not one derived from the widget.
                            await _tableBuilderWidgetRepositoryFunc(databaseId).DeleteAsync(dashboardWidgetId).ConfigureAwait(false);
                            error.Error = string.Empty;
                        }
                    }
                }
                else
                {
                    // Every other error key is translated, and its parameter fills the single
                    // format placeholder.
                    error.Error = string.Format(CultureInfo.CurrentCulture, _translationService.GetTranslation(error.Error), error.Parameter);
                }
            }

            // Drops the errors blanked above. If none remain, the table builder has no blocking
            // links.
            return errors.Where(x => !string.IsNullOrEmpty(x.Error));
        }

        /// <summary>
        /// Reconciles the stored selected columns with tableBuilder.SelectedColumns, matched by
        /// column Id. Columns only in the new list are added, columns only in the stored list are
        /// removed, and columns in both go to the update callback.
        /// </summary>
        private async Task UpdateSelectedColumnsAsync(TableBuilder tableBuilder)
        {
            var existing = await _tableBuilderSelectedColumnRepository.GetForAsync(tableBuilder.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync
                (item => item.Id, existing, tableBuilder.SelectedColumns,
                item => _tableBuilderSelectedColumnRepository.AddAsync(tableBuilder.Id, item.Id, item.Ordering, item.IsPrimaryOrder, item.OrderDescending),
                async (update, existing) =>
                {
                    // Writes only when a sort setting changed. For example, Ordering going from 2
                    // to 3 triggers an update, while identical Ordering, IsPrimaryOrder and
                    // OrderDescending values make no repository call.
                    if (update.Ordering != existing.Ordering || update.IsPrimaryOrder != existing.IsPrimaryOrder || update.OrderDescending != existing.OrderDescending)
                    {
                        await _tableBuilderSelectedColumnRepository.UpdateAsync(tableBuilder.Id, update.Id, update.Ordering, update.IsPrimaryOrder, update.OrderDescending).ConfigureAwait(false);
                    }
                },
                item => _tableBuilderSelectedColumnRepository.RemoveAsync(tableBuilder.Id, item.Id)
                ).ConfigureAwait(false);
        }
    }
}
