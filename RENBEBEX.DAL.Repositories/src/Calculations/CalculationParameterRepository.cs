/*
 * Stores and reads the parameter values of a calculation through context procedures, mapping
 * between the procedure rows and domain CalculationParameterValue objects. On reading, some object
 * type ids are rewritten before mapping. On adding, a value is first checked against its declared
 * type, and the single numeric value is then split into an integer argument and a floating-point
 * argument for the procedure. RemoveAllAsync clears every parameter value of a calculation.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL.SprocResults.Calculations;
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class CalculationParameterRepository : BaseRepository, ICalculationParameterRepository
    {
        private readonly IMapper _mapper;

        public CalculationParameterRepository(Lazy<DataDBContext> context, IMapper mapper)
            : base(context)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<CalculationParameterValue>> GetForCalculationAsync(int calculationId, int customCalculationTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                var values = Context.GetCalculationParameterValues(calculationId, customCalculationTypeId);

                // Before mapping, object type id 97 is rewritten to 96, 109 to 110 and 117 to 118.
                // Every other id passes through unchanged.
                foreach (var value in values) 
                {
                    switch (value.lObjectTypeId)
                    {
                        case 97:
                            value.lObjectTypeId = 96;
                            break;
                        case 109:
                            value.lObjectTypeId = 110;
                            break;
                        case 117:
                            value.lObjectTypeId = 118;
                            break;
                    }
                }
                return _mapper.Map<IEnumerable<CalculationParameterValue>>(values);
            });
        }

        public Task<int> AddAsync(int calculationId, CalculationParameterValue parameterValue)
        {
            return AsyncHelper.Async(() =>
            {
                // Starts as true, so any parameter type not listed in the switch is accepted
                // without a check.
                var valid = true;

                switch (parameterValue.Type)
                {
                    case CustomCalculationParameterType.Numeric:
                    case CustomCalculationParameterType.Integer:
                        valid = parameterValue.ValueNumeric.HasValue;
                        break;
                    case CustomCalculationParameterType.Text:
                        valid = !string.IsNullOrEmpty(parameterValue.ValueString);
                        break;
                    case CustomCalculationParameterType.Date:
                        valid = parameterValue.ValueDate.HasValue;
                        break;
                    case CustomCalculationParameterType.Boolean:
                        valid = parameterValue.ValueBoolean.HasValue;
                        break;
                }

                // When the value its type requires is missing, nothing is stored and 0 is
                // returned. For example, a Text parameter with an empty ValueString returns 0.
                if (!valid) return 0;

                // A numeric value with no fractional part is sent as the integer argument, with
                // 0.0 as the double. For example, 5.0 gives 5 and 0.0, while 5.25 gives 0 and
                // 5.25. With no numeric value at all, both arguments are 0.
                var isInteger = parameterValue.ValueNumeric.HasValue && parameterValue.ValueNumeric.Value == Math.Truncate(parameterValue.ValueNumeric.Value);

                // A null ValueString is sent as an empty string. The returned number is whatever
                // AddCalculationParameter returns.
                return Context.AddCalculationParameter(calculationId, parameterValue.CustomCalculationTypeParameterId,
                    parameterValue.ValueString ?? string.Empty,
                    isInteger ? (int)parameterValue.ValueNumeric.GetValueOrDefault() : 0,
                    isInteger ? 0.0 : parameterValue.ValueNumeric.GetValueOrDefault(),
                    parameterValue.ValueDate, parameterValue.ValueBoolean);
            });
        }

        public Task RemoveAllAsync(int calculationId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveAllCalculationParameters(calculationId);
            });
        }
    }
}
