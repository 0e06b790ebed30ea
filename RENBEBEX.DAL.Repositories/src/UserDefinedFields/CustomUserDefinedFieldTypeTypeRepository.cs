/*
 * Loads every row of the user-defined field type table through the data context and converts the
 * entity list into CustomUserDefinedFieldType domain objects with AutoMapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.DAL.Entities.UserDefinedFields;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.UserDefinedFields;

public class CustomUserDefinedFieldTypeTypeRepository : BaseRepository, ICustomUserDefinedFieldTypeRepository
{
    #region Fields
    private IMapper _mapper;
    #endregion

    #region Constructors
    public CustomUserDefinedFieldTypeTypeRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext) => _mapper = mapper;
    #endregion

    #region Methods
    public async Task<IEnumerable<CustomUserDefinedFieldType>> GetAsync()
    {
        // No filter or ordering is applied, so the whole table is read and rows keep whatever
        // order the database returns.
        List<tblUdfType> customFieldTypeEntities = await Context.tblUdfTypes.ToListAsync().ConfigureAwait(false);
        return _mapper.Map<IEnumerable<CustomUserDefinedFieldType>>(customFieldTypeEntities);
    }
    #endregion
}
