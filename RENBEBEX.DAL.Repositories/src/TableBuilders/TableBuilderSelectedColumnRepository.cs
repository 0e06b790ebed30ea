/*
 * Reads and changes the columns chosen for a table builder through procedure methods on the shared
 * context, and maps results to domain types with AutoMapper. Adding and updating call the same
 * save procedure with identical arguments. A column is identified by its table builder id together
 * with its column id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.TableBuilders;
using RENBEBEX.BOL.Interfaces.Repositories.Data.TableBuilders;
using RENBEBEX.DAL.Results.TableBuilders;

namespace RENBEBEX.DAL.Repositories.TableBuilders
{
    public class TableBuilderSelectedColumnRepository : BaseRepository, ITableBuilderSelectedColumnRepository
    {
        #region FIELDS
        private readonly IMapper _mapper;
        #endregion

        #region CONSTRUCTOR
        public TableBuilderSelectedColumnRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            // Setup Fields
            _mapper = mapper;
        }
        #endregion

        #region ITableBuilderSelectedColumnRepository Implementation

        #region READ

        /// <summary>
        /// The per-object read passes objectId and the current culture name, and maps the result to
        /// TableBuilderSelectedColumn.
        /// </summary>
        public Task<IEnumerable<TableBuilderSelectedColumn>> GetForAsync(int tableBuilderId, int objectId)
        {
            return AsyncHelper.Async<IEnumerable<TableBuilderSelectedColumn>>(() =>
            {
                var columns = Context.GetTableBuilderSelectedColumns(tableBuilderId, objectId, CurrentCultureName);
                return _mapper.Map<IEnumerable<TableBuilderSelectedColumn>>(columns);
            });
        }

        /// <summary>
        /// This overload has no object id or culture, uses the other GetTableBuilderSelectedColumns
        /// overload, and maps to TableBuilderOrderedColumn instead.
        /// </summary>
        public Task<IEnumerable<TableBuilderOrderedColumn>> GetForAsync(int tableBuilderId)
        {
            return AsyncHelper.Async<IEnumerable<TableBuilderOrderedColumn>>(() =>
            {
                var columns = Context.GetTableBuilderSelectedColumns(tableBuilderId);
                return _mapper.Map<IEnumerable<TableBuilderOrderedColumn>>(columns);
            });
        }
        #endregion

        #region CREATE

        /// <summary>
        /// Identical to UpdateAsync. Whether a row is inserted or changed is decided by
        /// SaveTableBuilderColumn, not here.
        /// </summary>
        public Task AddAsync(int tableBuilderId, int columnId, int order, bool isPrimaryOrder, bool orderDescending)
        {
            return AsyncHelper.Async(() =>
            {
                Context.SaveTableBuilderColumn(tableBuilderId, columnId, order, isPrimaryOrder, orderDescending);
            });
        }
        #endregion

        #region UPDATE
        public Task UpdateAsync(int tableBuilderId, int columnId, int order, bool isPrimaryOrder, bool orderDescending)
        {
            return AsyncHelper.Async(() =>
            {
                // isPrimaryOrder and orderDescending are passed through as given, with no checks
                // in this method.
                Context.SaveTableBuilderColumn(tableBuilderId, columnId, order, isPrimaryOrder, orderDescending);
            });
        }
        #endregion

        #region DELETE
        /// <summary>
        /// Removes the column identified by the builder id and column id pair.
        /// </summary>
        public Task RemoveAsync(int tableBuilderId, int columnId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveTableBuilderColumn(tableBuilderId, columnId);
            });
        }
        #endregion

        #endregion
    }
}
