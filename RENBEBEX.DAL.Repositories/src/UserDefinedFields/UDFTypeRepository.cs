/*
 * Reads every row of the UDF type table through the lazily supplied data context and maps the rows
 * to UdfType domain objects with AutoMapper; nothing is written and no state is kept beyond the
 * injected mapper.
 */
using System;
using AutoMapper;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using RENBEBEX.BOL.Exceptions;
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Repositories.UserDefinedFields
{
    public class UDFTypeRepository : BaseRepository, IUDFTypeRepository
    {
        private IMapper _mapper;

        public UDFTypeRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public async Task<IEnumerable<UdfType>> GetUdfTypesAsync()
        {
            // The whole table is loaded unfiltered and in database order, and an empty table gives
            // an empty sequence.
            var result = await Context.tblUdfTypes.ToListAsync().ConfigureAwait(false);
            return _mapper.Map<IEnumerable<UdfType>>(result);
        }
    }
}
