/*
 * Builds the response list of custom fields with their stored values for one object. It picks the
 * field definitions by group when a group ID is given, or otherwise the ungrouped fields of the
 * object type. It then fetches that object's values for exactly those field IDs in one call. Each
 * definition is mapped to a response, and a response with a matching value gets its choice, date
 * and display value copied onto it; fields with no stored value keep only their mapped definition
 * data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.PrinoNex.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Responses.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Managers.UserDefinedFields;

/// <summary>
/// Manager for getting the value loads.
/// </summary>
public class UserDefinedValueLoadManager : IUserDefinedValueLoadManager
{
    #region Fields

    private readonly ICustomUserDefinedFieldManager _customUserDefinedFieldManager;
    private readonly IMapper _mapper;
    private readonly ICustomUserDefinedFieldTypeRepository _customUserDefinedFieldTypeRepository;
    private readonly ICustomUserDefinedFieldValueRepository _customUserDefinedFieldValueRepository;
    #endregion

    #region Constructor

    /// <summary>
    /// Instantiates a new instance of the <see cref="UserDefinedValueLoadManager"/> class.
    /// </summary>
    public UserDefinedValueLoadManager(
        ICustomUserDefinedFieldTypeRepository customUserDefinedFieldTypeRepository,
        ICustomUserDefinedFieldManager customUserDefinedFieldManager,
        ICustomUserDefinedFieldValueRepository customUserDefinedFieldValueRepository,
        IMapper mapper)
    {
        _customUserDefinedFieldTypeRepository = customUserDefinedFieldTypeRepository;
        _customUserDefinedFieldManager = customUserDefinedFieldManager;
        _customUserDefinedFieldValueRepository = customUserDefinedFieldValueRepository;
        _mapper = mapper;
    }

    #endregion

    /// <inheritdoc />
    public async Task<IEnumerable<UserDefinedFieldWithValuesResponse>> GetUsedAsync(BOL.Domain.Enums.Objects.ObjectType objectType, int objectId, int? groupId)
    {
        var types  = await _customUserDefinedFieldTypeRepository.GetAsync().ConfigureAwait(false);

        // A null group ID and a group ID of 0 both take the ungrouped branch, so groupId.Value is
        // read only when it is non-zero.
        var udfs = groupId.GetValueOrDefault() == 0
            ? await _customUserDefinedFieldManager.GetUngroupedForObjectTypeAsync(objectType).ConfigureAwait(false)
            : await _customUserDefinedFieldManager.GetForGroupAsync(groupId.Value).ConfigureAwait(false);

        var udfIds = udfs.Select(x => x.Id);
        var udfValues = await _customUserDefinedFieldValueRepository.GetValuesAsync(objectId, udfIds).ConfigureAwait(false);

        var customUserDefinedFieldWithValuesResponses = _mapper.Map<IEnumerable<UserDefinedFieldWithValuesResponse>>(udfs);

        foreach (var udf in customUserDefinedFieldWithValuesResponses)
        {
            // SingleOrDefault throws if the fetched values hold more than one row for the same
            // field ID, so at most one value per field and object is expected here.
            var udfValue = udfValues.Where(x => x.UdfId == udf.Id).SingleOrDefault();

            if (udfValue != null)
            {
                udf.Choice = udfValue.UdfChoice??null;

                udf.Value = udfValue.TextValue;

                udf.Date = udfValue.DateValue ?? null;
                // Number fields keep nothing in TextValue, so a blank text falls back to the
                // number formatted in the current culture; for example 2.5 becomes "2,5" under a
                // comma-decimal culture, and with no number either the value ends up null.
                if (string.IsNullOrWhiteSpace(udfValue.TextValue))
                {
                    udf.Value = udfValue.NumberValue.HasValue
                        ? udfValue.NumberValue.Value.ToString(CultureInfo.CurrentCulture)
                        : null;
                }
            }
        }

        return customUserDefinedFieldWithValuesResponses;
    }
}
