/*
 * Saves a batch of custom field values for one object by sorting each requested value into insert,
 * update or delete lists and then applying those lists through the value repository. For each
 * request item it checks whether a value is already stored for that field and object, and builds a
 * fresh record whose filled column depends on the field's type. An empty record deletes an
 * existing value or is dropped when nothing is stored; a non-empty one updates or inserts. Deletes
 * run first, then updates, then inserts, and the result reports whether the update and any insert
 * succeeded.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.PrinoNex.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Requests.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Managers.UserDefinedFields;

/// <summary>
/// Manager for validating the custom data values.
/// </summary>
public class UserDefinedValueSaveManager : IUserDefinedValueSaveManager
{
    #region Fields

    private readonly ICustomUserDefinedFieldValueRepository _udfValueRepository;

    private readonly ICustomUserDefinedFieldRepository _userDefinedFieldRepository;

    #endregion

    #region Constructor

    /// <summary>
    /// Instantiates a new instance of the <see cref="UserDefinedValueSaveManager" /> class.
    /// </summary>
    public UserDefinedValueSaveManager(ICustomUserDefinedFieldValueRepository udfValueRepository, ICustomUserDefinedFieldRepository userDefinedFieldRepository)
    {
        _udfValueRepository = udfValueRepository;
        _userDefinedFieldRepository = userDefinedFieldRepository;
    }

    #endregion

    /// <inheritdoc />
    public async Task<bool> UpdateAsync(int objectId, IEnumerable<UdfValueRequest> values)
    {
        var dataValuesToUpdate = new List<BOL.Domain.UserDefinedFields.CustomUserDefinedFieldValue>();
        var dataValuesToSave = new List<BOL.Domain.UserDefinedFields.CustomUserDefinedFieldValue>();
        var dataValuesToDelete = new List<BOL.Domain.UserDefinedFields.CustomUserDefinedFieldValue>();

        // Items are handled one at a time, and each costs a stored-value lookup and a
        // field-definition lookup before any write happens.
        foreach (var item in values)
        {
            await GetValuesToModifyAsync(objectId, dataValuesToUpdate, dataValuesToSave, dataValuesToDelete, item).ConfigureAwait(false);
        }

        var isDataValuesDeleted = await _udfValueRepository.DeleteValuesAsync(objectId, dataValuesToDelete).ConfigureAwait(false);

        var isDataValuesUpdated = await _udfValueRepository.UpdateValuesAsync(dataValuesToUpdate).ConfigureAwait(false);

        // Returns true only when the update succeeded and either there was nothing to insert or
        // the insert succeeded; a failed update skips the insert entirely.
        if (isDataValuesUpdated)
        {
            if (dataValuesToSave.Count > 0)
            {
                var valuesSaved = await _udfValueRepository.SaveValuesAsync(dataValuesToSave).ConfigureAwait(false);
                if (valuesSaved)
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Gets the values to modify.
    /// </summary>
    /// <param name="objectId">The object ID.</param>
    /// <param name="dataValuesToUpdate">The data values to update.</param>
    /// <param name="dataValuesToSave">The data values to save.</param>
    /// <param name="dataValuesToDelete">The data values to delete.</param>
    /// <param name="item">The item.</param>
    private async Task GetValuesToModifyAsync(int objectId, List<BOL.Domain.UserDefinedFields.CustomUserDefinedFieldValue> dataValuesToUpdate,
        List<BOL.Domain.UserDefinedFields.CustomUserDefinedFieldValue> dataValuesToSave, List<BOL.Domain.UserDefinedFields.CustomUserDefinedFieldValue> dataValuesToDelete,
        UdfValueRequest item)
    {
        // The stored row serves only as a presence check; the record queued for update or delete
        // is rebuilt from the request rather than taken from this row.
        var value = await _udfValueRepository.GetByIdAsync(item.Id, objectId).ConfigureAwait(false);

        if (value == null)
        {
            var customUserDefinedFieldValue = await GetUdfValueAsync(objectId, item).ConfigureAwait(false);
            // A new item that builds to an empty record is not queued, so clearing a field that
            // was never saved writes nothing.
            if (!customUserDefinedFieldValue.IsEmpty)
            {
                dataValuesToSave.Add(customUserDefinedFieldValue);
            }
        }
        else
        {
            var customUserDefinedFieldValue = await GetUdfValueAsync(objectId, item).ConfigureAwait(false);
            if (customUserDefinedFieldValue.IsEmpty)
            {
                // An emptied existing value is queued for deletion as the rebuilt record, which
                // carries the object ID and field ID.
                dataValuesToDelete.Add(customUserDefinedFieldValue);
            }
            else
            {
                dataValuesToUpdate.Add(customUserDefinedFieldValue);
            }
        }
    }

    /// <summary>
    /// Gets the record.
    /// </summary>
    /// <param name="objectId">The data record ID.</param>
    /// <param name="item">The item.</param>
    /// <returns>A <see cref="CustomUserDefinedFieldValue"/>.</returns>
    public async Task<CustomUserDefinedFieldValue> GetUdfValueAsync(int objectId, UdfValueRequest item)
    {
        var type = await _userDefinedFieldRepository.GetAsync(item.Id).ConfigureAwait(false);
        var record = new CustomUserDefinedFieldValue
        {
            ObjectId = objectId,
            UdfId = item.Id
        };

        // Radio and Dropdown fields keep their value as a choice, not in TextValue; unknown types
        // produce a record with only the IDs, which is then treated by its IsEmpty state.
        switch (type.Type)
        {
            case BOL.Domain.Enums.UserDefinedFields.CustomUserDefinedFieldType.Radio:
            case BOL.Domain.Enums.UserDefinedFields.CustomUserDefinedFieldType.Dropdown:
                record.UdfChoice = item.Choice;
                break;
            case BOL.Domain.Enums.UserDefinedFields.CustomUserDefinedFieldType.Text:
            case BOL.Domain.Enums.UserDefinedFields.CustomUserDefinedFieldType.ParagraphOfText:
                record.TextValue = item.Value;
                break;
            case BOL.Domain.Enums.UserDefinedFields.CustomUserDefinedFieldType.Date:
                // Dates are parsed with the invariant culture, so the request must send a
                // culture-neutral date string; a blank string stores null and a malformed one
                // makes DateTime.Parse throw a FormatException.
                record.DateValue = string.IsNullOrWhiteSpace(item.Date)
                    ? null
                    : DateTime.Parse(item.Date, CultureInfo.InvariantCulture);
                break;
            case BOL.Domain.Enums.UserDefinedFields.CustomUserDefinedFieldType.Number:
                // Numbers are parsed with the current culture, the same culture the load manager
                // uses to format NumberValue, so a value shown as "2,5" under a comma-decimal
                // culture reads back as 2.5; a blank string stores null and a malformed one makes
                // double.Parse throw.
                record.NumberValue = string.IsNullOrWhiteSpace(item.Value)
                    ? null
                    : double.Parse(item.Value, CultureInfo.CurrentCulture);
                break;
            default:
                break;
        }

        return record;
    }
}
