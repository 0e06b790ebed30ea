/*
 * Loads the user defined fields that apply to an object type, either one group's fields or the
 * ungrouped ones, together with one object's stored values, and returns them as responses. Field
 * definitions, type names and values are fetched separately and joined in memory by id. Fields
 * with no stored value are returned with only what the mapper filled in.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.PrinoNex.Interfaces.Managers;
using AutoMapper;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Api.Response.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.PrinoNex.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Responses.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Managers
{
    public class UserDefinedValueLoadManager : IUserDefinedValueLoadManager
    {
        private readonly IUserDefinedFieldRepository _userDefinedFieldRepository;
        private readonly IMapper _mapper;
        private readonly IUDFTypeRepository _udfTypeRepository;
        private readonly IUdfValueRepository _udfValueRepository;

        public UserDefinedValueLoadManager(IUDFTypeRepository udfTypeRepository, IUserDefinedFieldRepository userDefinedFieldRepository, IUdfValueRepository udfValueRepository, IMapper mapper)
        {
            _udfTypeRepository = udfTypeRepository;
            _userDefinedFieldRepository = userDefinedFieldRepository;
            _udfValueRepository = udfValueRepository;
            _mapper = mapper;
        }

        public async Task<IEnumerable<UserDefinedFieldWithValuesResponse>> GetUsedAsync(ObjectType objectType, int objectId, int? groupId)
        {
            var types = await this._udfTypeRepository.GetUdfTypesAsync().ConfigureAwait(false);

            IEnumerable<UserDefinedField> udfs;

            // A groupId of null or 0 selects the ungrouped fields; any other value selects that
            // group's fields.
            if (groupId == 0 || !groupId.HasValue)
            {
                udfs = await this._userDefinedFieldRepository.GetUngroupedUDFsByObjectTypeAsync(objectType).ConfigureAwait(false);
            }
            else
            {
                udfs = await this._userDefinedFieldRepository.GetUdfsForGroupAsync(objectType, groupId.Value).ConfigureAwait(false);
            }
            var udfIds = udfs.Select(x => x.Id);

            // Only values belonging to the loaded field ids are requested for the object.
            var values = await this._udfValueRepository.GetValuesAsync(objectId, udfIds).ConfigureAwait(false);

            var udfResponses = this._mapper.Map<IEnumerable<UserDefinedFieldWithValuesResponse>>(udfs);
            foreach (var udf in udfResponses)
            {
                // SingleOrDefault leaves Type null when no type has the id and throws if two types
                // share it. The value lookup below behaves the same way, so two stored values for
                // one field make the call fail.
                udf.Type = types.Where(x => x.Id == udf.TypeId).Select(y => y.Name).SingleOrDefault();
                var value = values.Where(x => x.UdfId == udf.Id).SingleOrDefault();
                if (value != null)
                {
                    udf.Choice = value.UdfChoice != null ? value.UdfChoice.Value : null;
                    udf.Value = value.TextValue;
                    udf.Date = value.DateValue != null ? value.DateValue.Value : null;
                    // Text wins. Only when the text is null, empty or whitespace is Value replaced
                    // by the number in current-culture format: 2.5 shows as "2.5" under en-US and
                    // "2,5" under de-DE. When there is no number either, Value becomes null.
                    if (string.IsNullOrWhiteSpace(value.TextValue))
                    {
                        udf.Value = value.NumberValue != null ? value.NumberValue.Value.ToString(CultureInfo.CurrentCulture) : null;
                    }
                }
            }

            return udfResponses;
        }
    }
}
