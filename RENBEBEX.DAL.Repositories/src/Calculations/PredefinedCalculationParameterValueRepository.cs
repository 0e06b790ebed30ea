/*
 * Reads and writes the parameter values of a calculation built on a custom calculation type. Reads
 * fetch the stored values, rewrite some object type ids and map the rows to
 * PredefinedCalculationParameterValue. Writes first check that the value matching the parameter's
 * type is present before storing it. RemoveAllAsync deletes every value of a calculation at once.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL.Results.Calculations;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class PredefinedCalculationParameterValueRepository : BaseRepository,
        IPredefinedCalculationParameterValueRepository
    {
        private readonly IMapper _mapper;

        public PredefinedCalculationParameterValueRepository(System.Lazy<DataDBContext> context, IMapper mapper)
            : base(context)
        {
            _mapper = mapper;
        }

        public System.Threading.Tasks.Task<IEnumerable<PredefinedCalculationParameterValue>> GetForCalculationAsync(int calculationId, int customCalculationTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                var calculationParameterValueResults = Context.GetCalculationParameterValues(calculationId, customCalculationTypeId);
                // Before mapping, object type ids 97, 109 and 117 are rewritten in place to 96,
                // 110 and 118; any other id is left unchanged.
                foreach (var p in calculationParameterValueResults)
                    if (p.lObjectTypeId == 97)
                        p.lObjectTypeId = 96;
                    else if (p.lObjectTypeId == 109)
                        p.lObjectTypeId = 110;
                    else if (p.lObjectTypeId == 117) p.lObjectTypeId = 118;

                return _mapper.Map<IEnumerable<PredefinedCalculationParameterValue>>(
                    calculationParameterValueResults);
            });
        }

        public System.Threading.Tasks.Task<int> AddAsync(int calculationId, PredefinedCalculationParameterValue parameterValue)
        {
            return AsyncHelper.Async(() =>
            {
                var valid = true;
                // Integer and Numeric need ValueNumeric, String needs a non-empty ValueString,
                // DateTime needs ValueDate and Boolean needs ValueBoolean. Any other type passes,
                // because valid starts as true.
                switch (parameterValue.Type)
                {
                    case PredefinedCalculationParameterType.Integer:
                    case PredefinedCalculationParameterType.Numeric:
                        valid = parameterValue.ValueNumeric.HasValue;
                        break;
                    case PredefinedCalculationParameterType.String:
                        valid = !string.IsNullOrEmpty(parameterValue.ValueString);
                        break;
                    case PredefinedCalculationParameterType.DateTime:
                        valid = parameterValue.ValueDate.HasValue;
                        break;
                    case PredefinedCalculationParameterType.Boolean:
                        valid = parameterValue.ValueBoolean.HasValue;
                        break;
                }

                // An incomplete value is not stored, and 0 is returned in place of the result of
                // AddCalculationParameter.
                if (!valid) return 0;
                // For Integer, the numeric value goes into the integer slot truncated toward zero,
                // so 3.7 becomes 3. For Numeric, it goes into the numeric slot, and the unused
                // slot gets 0 in both cases. ValueString is sent as empty when null, while the
                // date and boolean are passed through and may be null.
                return Context.AddCalculationParameter(calculationId,
                    parameterValue.CustomCalculationTypeParameterId,
                    parameterValue.ValueString ?? string.Empty,
                    parameterValue.Type == PredefinedCalculationParameterType.Integer
                        ? (int)parameterValue.ValueNumeric.GetValueOrDefault()
                        : 0,
                    parameterValue.Type == PredefinedCalculationParameterType.Numeric
                        ? parameterValue.ValueNumeric.GetValueOrDefault()
                        : 0,
                    parameterValue.ValueDate,
                    parameterValue.ValueBoolean);
            });
        }

        public System.Threading.Tasks.Task RemoveAllAsync(int calculationId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveAllCalculationParameters(calculationId);
            });
        }
    }
}
