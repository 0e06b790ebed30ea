/*
 * Saves a batch of user-defined field values for one object. It sorts each request into insert,
 * update or delete, then applies the three groups in turn. Each request is checked against the
 * stored value and converted into a typed value according to its field's type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.PrinoNex.Interfaces.Managers;
using RENBEBEX.PrinoNex.Models.Api.Request.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Managers
{
    public class UserDefinedValueSaveManager : IUserDefinedValueSaveManager
    {
        private readonly IUdfValueRepository _udfValueRepository;
        private readonly IUserDefinedFieldRepository _userDefinedFieldRepository;

        public UserDefinedValueSaveManager(IUdfValueRepository udfValueRepository, IUserDefinedFieldRepository userDefinedFieldRepository)
        {
            _udfValueRepository = udfValueRepository;
            _userDefinedFieldRepository = userDefinedFieldRepository;
        }

        /// <summary>
        /// Deletes run first and their result is ignored. The method returns true only when the
        /// update succeeds and either nothing is new or the insert also succeeds. A failed update
        /// skips the insert.
        /// </summary>
        public async Task<bool> UpdateAsync(int objectId, IEnumerable<UdfValueRequest> values)
        {
            List<UdfValue> dataValuesToUpdate = new List<UdfValue>();
            List<UdfValue> dataValuesToSave = new List<UdfValue>();
            List<UdfValue> dataValuesToDelete = new List<UdfValue>();

            foreach (var item in values)
            {
                await GetValuesToModifyAsync(objectId, dataValuesToUpdate, dataValuesToSave, dataValuesToDelete, item).ConfigureAwait(false);
            }

            var deleted = await _udfValueRepository.DeleteUdfValuesAsync(objectId, dataValuesToDelete).ConfigureAwait(false);
            var updated = await _udfValueRepository.UpdateUdfValuesAsync(dataValuesToUpdate).ConfigureAwait(false);

            if (updated)
            {
                if (dataValuesToSave.Count > 0)
                {
                    var saved = await _udfValueRepository.SaveUdfValuesAsync(dataValuesToSave).ConfigureAwait(false);
                    if (saved)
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
        /// There are four cases. No stored value with a non-empty request is inserted, and no
        /// stored value with an empty request is dropped. A stored value with an empty request is
        /// deleted, and a stored value with a non-empty request is updated.
        /// </summary>
        private async Task GetValuesToModifyAsync(int objectId, List<UdfValue> dataValuesToUpdate, List<UdfValue> dataValuesToSave, List<UdfValue> dataValuesToDelete, UdfValueRequest item)
        {
            var udfValue = await _udfValueRepository.GetUdfValueByIdAsync(item.Id, objectId).ConfigureAwait(false);
            if (udfValue == null)
            {
                var newValue = await GetUdfValueAsync(objectId, item).ConfigureAwait(false);
                if (!newValue.IsEmpty)
                {
                    dataValuesToSave.Add(newValue);
                }
            }
            else
            {
                var value = await GetUdfValueAsync(objectId, item).ConfigureAwait(false);
                if (value.IsEmpty)
                {
                    // The value passed for deletion is the newly built one, carrying the object
                    // id, field id and parsed content, not the stored row.
                    dataValuesToDelete.Add(value);
                }
                else
                {
                    dataValuesToUpdate.Add(value);
                }
            }
        }

        /// <summary>
        /// Each call reads the field definition to learn its type, so a batch costs two repository
        /// reads per request.
        /// </summary>
        public async Task<UdfValue> GetUdfValueAsync(int objectId, UdfValueRequest item)
        {
            var udf = await _userDefinedFieldRepository.GetUdfByIdAsync(item.Id).ConfigureAwait(false);

            var dataValue = new UdfValue
            {
                ObjectId = objectId,
                UdfId = item.Id
            };

            // Only the member that matches the field type is set; an unrecognised type id leaves
            // just ObjectId and UdfId.
            switch (udf.TypeId)
            {
                case 1: // combobox
                case 2: // optionbutton
                    dataValue.UdfChoice = item.Choice;
                    break;
                case 3: // text string
                case 4: // text memo
                    dataValue.TextValue = item.Value;
                    break;
                case 5:
                    // Blank text gives null. Other text is parsed with the invariant culture and
                    // throws FormatException if it can't be read.
                    dataValue.DateValue = String.IsNullOrWhiteSpace(item.Date) ? null : (DateTime?)DateTime.Parse(item.Date, CultureInfo.InvariantCulture);
                    break;
                case 6:
                    // Numbers use the current culture, unlike dates: under a culture with a comma
                    // decimal separator, 1,5 reads as 1.5.
                    dataValue.NumberValue = String.IsNullOrWhiteSpace(item.Value) ? null : (Double?)Double.Parse(item.Value, CultureInfo.CurrentCulture);
                    break;
            }

            return dataValue;
        }
    }
}
