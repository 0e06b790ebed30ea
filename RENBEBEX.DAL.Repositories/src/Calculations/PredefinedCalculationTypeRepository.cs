/*
 * Loads every predefined calculation type with AutoMapper, then fills each type's Parameters list
 * from a second context query keyed by the type's Id. One query therefore runs for the types, plus
 * one more per type. Some object type ids in the parameter rows are rewritten before those rows
 * are mapped.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL.Results.Calculations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class PredefinedCalculationTypeRepository : BaseRepository, IPredefinedCalculationParameterTypeRepository
    {
        private readonly IMapper _mapper;

        public PredefinedCalculationTypeRepository(Lazy<DataDBContext> context, IMapper mapper)
            : base(context) => _mapper = mapper;

        public Task<IEnumerable<PredefinedCalculationType>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var data = Context.GetPredefinedCalculationTypes();

                var mapped = _mapper.Map<IEnumerable<PredefinedCalculationType>>(data);

                // Parameters are appended rather than replaced, so each list holds whatever the
                // mapping put there plus the rows loaded here.
                foreach (var map in mapped)
                {
                    map.Parameters.AddRange(GetParameters(map.Id));
                }

                return mapped;
            });
        }

        private IEnumerable<PredefinedCalculationTypeParameter> GetParameters(int predefinedCalculationTypeId)
        {
            var data = Context.GetPredefinedCalculationTypeParameters(predefinedCalculationTypeId);

            // The result rows are changed in place before mapping, so the mapped parameters carry
            // the rewritten id: 97 becomes 96, 109 becomes 110 and 117 becomes 118. Every other id
            // passes through unchanged.
            foreach (var predefinedCalculationTypeParameterResult in data)
            {
                if (predefinedCalculationTypeParameterResult.lObjectTypeId == 97)
                {
                    predefinedCalculationTypeParameterResult.lObjectTypeId = 96;
                }
                else if (predefinedCalculationTypeParameterResult.lObjectTypeId == 109)
                {
                    predefinedCalculationTypeParameterResult.lObjectTypeId = 110;
                }
                else if (predefinedCalculationTypeParameterResult.lObjectTypeId == 117)
                {
                    predefinedCalculationTypeParameterResult.lObjectTypeId = 118;
                }
            }

            return _mapper.Map<IEnumerable<PredefinedCalculationTypeParameter>>(data);
        }
    }
}
