/*
 * Reads, adds and deletes dashboard data widgets through calls on the data context. Single and
 * full-list reads are mapped by AutoMapper to GraphWidgetData. GetForSelection returns the table
 * entities unmapped. The async members wrap their calls in AsyncHelper.Async, while GetAll and
 * Delete run directly on the caller's thread. AddAsync builds the save from the entity's
 * selection, filter strings and date range, plus the updating user's id.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Entities.Dashboards;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Dashboards
{
    public class DataWidgetRepository : BaseRepository, IDataWidgetRepository
    {
        private readonly IMapper _mapper;

        public DataWidgetRepository(Lazy<DataDBContext> context, IMapper mapper) : base(context)
        {
            _mapper = mapper;
        }

        public Task<GraphWidgetData> GetAsync(int id)
        {
            return AsyncHelper.Async(() =>
            {
                var dataWidget = Context.GetDataWidget(id);

                return _mapper.Map<GraphWidgetData>(dataWidget);
            });
        }

        /// <summary>
        /// The result is mapped into a List, so the whole set is materialised before returning.
        /// </summary>
        public IEnumerable<GraphWidgetData> GetAll()
        {
            var dataWidgets = Context.GetDataWidgets();

            return _mapper.Map<List<GraphWidgetData>>(dataWidgets);
        }

        /// <summary>
        /// Unlike the other reads, this returns the raw entities, so callers work with table fields
        /// rather than GraphWidgetData.
        /// </summary>
        public IEnumerable<tblDataWidget> GetForSelection(int selectionId)
        {
            var dataWidgets = Context.GetDataWidgetsForSelection(selectionId);

            return dataWidgets;
        }

        /// <summary>
        /// Only the Id of the passed widget data is used for the delete.
        /// </summary>
        public void Delete(GraphWidgetData widgetData)
        {
            Context.DeleteDataWidget(widgetData.Id);
        }

        public Task DeleteAsync(int dataWidgetId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.DeleteDataWidget(dataWidgetId);
            });
        }

        public Task<int> AddAsync(tblDataWidget dataWidget, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The first argument is always 0 here. The int that SaveDataWidget returns is what
                // the task yields.
                return Context.SaveDataWidget(
                    0,
                    dataWidget.lSelectionID,
                    dataWidget.sSamplePoints,
                    dataWidget.sVariables,
                    dataWidget.sSources,
                    dataWidget.sSites,
                    dataWidget.dtStart,
                    dataWidget.dtEnd,
                    userPrincipalities.GetUpdateDesktopUserId()
                );
            });
        }
    }
}
