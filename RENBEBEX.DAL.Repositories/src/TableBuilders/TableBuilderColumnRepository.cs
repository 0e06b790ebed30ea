/*
 * Reads the column definitions of one table builder: the context's GetTableBuilderColumns query
 * runs inside AsyncHelper.Async and its rows are mapped to TableBuilderColumn objects with the
 * injected AutoMapper instance.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.TableBuilders;
using RENBEBEX.BOL.Interfaces.Repositories.Data.TableBuilders;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.TableBuilders
{
    public class TableBuilderColumnRepository : BaseRepository, ITableBuilderColumnRepository
    {
        #region Fields

        readonly IMapper _mapper;

        #endregion

        #region Constructors

        public TableBuilderColumnRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        #endregion

        #region ITableBuilderColumnRepository

        /// <summary>
        /// The id is passed on unchanged, and this method adds no filtering or ordering, so the
        /// rows keep the order the context returns.
        /// </summary>
        public Task<IEnumerable<TableBuilderColumn>> GetForAsync(int tableBuilderId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetTableBuilderColumns(tableBuilderId);
                return _mapper.Map<IEnumerable<TableBuilderColumn>>(result);
            });
        }

        #endregion
    }
}
