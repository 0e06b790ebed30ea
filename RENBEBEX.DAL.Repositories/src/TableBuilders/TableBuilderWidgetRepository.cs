/*
 * Stores the table builder settings of a dashboard widget, keyed by dashboard widget id, through
 * procedure methods on the shared context. Reads are mapped to TableBuilderWidget with AutoMapper.
 * Adding goes through UpdateAsync, so one save procedure serves both adding and updating.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.TableBuilders;
using RENBEBEX.BOL.Interfaces.Repositories.Data.TableBuilders;
using RENBEBEX.DAL.Results.TableBuilders;

namespace RENBEBEX.DAL.Repositories.TableBuilders
{
    public class TableBuilderWidgetRepository : BaseRepository, ITableBuilderWidgetRepository
    {
        #region FIELDS
        private readonly IMapper _mapper;
        #endregion

        #region CONSTRUCTOR
        public TableBuilderWidgetRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            // Setup Fields
            _mapper = mapper;
        }
        #endregion

        #region ITableBuilderWidgetRepository Implementation

        #region READ

        public Task<TableBuilderWidget> GetAsync(int dashboardWidgetId)
        {
            return AsyncHelper.Async<TableBuilderWidget>(() =>
            {
                var widget = Context.GetTableBuilderWidget(dashboardWidgetId);
                return _mapper.Map<TableBuilderWidget>(widget);
            });
        }
        #endregion

        #region CREATE
        /// <summary>
        /// Delegates to UpdateAsync, because SaveTableBuilderWidget receives the widget's
        /// DashboardWidgetId as given.
        /// </summary>
        public Task AddAsync(TableBuilderWidget widget)
        {
            return UpdateAsync(widget);
        }
        #endregion

        #region UPDATE
        public Task UpdateAsync(TableBuilderWidget widget)
        {
            return AsyncHelper.Async(() =>
            {
                // The summary and interim builder ids and the root object id are passed through
                // unchanged, and ObjectType is sent as its int value.
                Context.SaveTableBuilderWidget(widget.DashboardWidgetId, widget.TableBuilderId,
                    widget.ObjectId, widget.SummaryTableBuilderId, widget.InterimTableBuilderId, widget.RootObjectId, (int)widget.ObjectType);
            });
        }
        #endregion

        #region DELETE
        /// <summary>
        /// Deletes by dashboard widget id, the same key that GetAsync reads by.
        /// </summary>
        public Task DeleteAsync(int dashboardWidgetId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.DeleteTableBuilderWidget(dashboardWidgetId);
            });
        }
        #endregion

        #endregion
    }
}
