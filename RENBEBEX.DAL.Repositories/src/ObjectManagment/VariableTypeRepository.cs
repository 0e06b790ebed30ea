/*
 * Reads every row of the variable type table through the shared database context and maps it with
 * AutoMapper into VariableType domain objects.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ObjectManagement;

using System.Collections.Generic;

namespace RENBEBEX.DAL.Repositories.ObjectManagment
{
    /// <summary>
    /// Class for VariableType
    /// </summary>
    public class VariableTypeRepository : BaseRepository, IVariableTypeRepository
    {
        private readonly IMapper _mapper;

        public VariableTypeRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Returns all Variable Types
        /// </summary>
        /// <returns></returns>
        public IEnumerable<VariableType> GetAllVariableTypes()
        {
            // The table set goes to the mapper directly, with no filter or ordering, so every row
            // in the table is included.
            return _mapper.Map<IEnumerable<VariableType>>(Context.tblVariableTypes);
        }
    }
}
