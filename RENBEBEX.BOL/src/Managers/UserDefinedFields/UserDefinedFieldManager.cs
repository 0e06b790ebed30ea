/*
 * Reads and saves the labels of user-defined fields for a kind of object, kept as option entries
 * under a text prefix. GetPrefix maps the object type to that prefix. The read methods remove
 * "<prefix> UDF" from each option key and parse what remains as the field number. GetActiveAsync
 * also drops fields whose label is null or empty, and updates go to the repository under the same
 * prefix.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using System.Globalization;

namespace RENBEBEX.BOL.Managers.UserDefinedFields
{
    public class UserDefinedFieldManager : IUserDefinedFieldManager
    {
        private readonly IUserDefinedFieldOptionsRepository _userDefinedFieldOptionsRepository;

        public UserDefinedFieldManager(IUserDefinedFieldOptionsRepository userDefinedFieldOptionsRepository)
        {
            _userDefinedFieldOptionsRepository = userDefinedFieldOptionsRepository;
        }

        public async Task<IEnumerable<KeyValuePair<int, string>>> GetActiveAsync(ObjectType objectType)
        {
            var userDefinedFieldPrefix = GetPrefix(objectType);

            // The query is lazy: filtering and parsing run when the caller enumerates, so a parse
            // failure surfaces there rather than here.
            return
                (await _userDefinedFieldOptionsRepository.GetAsync(userDefinedFieldPrefix)
                                                         .ConfigureAwait(false))
                .Where(x => !string.IsNullOrEmpty(x.Value))
                .Select(x => new KeyValuePair<int, string>(int.Parse(x.Key.Replace(userDefinedFieldPrefix + " UDF", string.Empty),
                                                                     CultureInfo.InvariantCulture),
                                                           x.Value));
        }

        public async Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(ObjectType objectType)
        {
            var userDefinedFieldPrefix = GetPrefix(objectType);

            return
                (await _userDefinedFieldOptionsRepository.GetAsync(userDefinedFieldPrefix)
                                                         .ConfigureAwait(false))
                .Select(x => new KeyValuePair<int, string>(int.Parse(x.Key.Replace(userDefinedFieldPrefix + " UDF", string.Empty),
                                                                     CultureInfo.InvariantCulture),
                                                           x.Value));
        }

        /// <summary>
        /// Uses the same prefix as the reads, so numbers written here map to the keys those methods
        /// parse.
        /// </summary>
        public Task UpdateAsync(ObjectType objectType, IEnumerable<KeyValuePair<int, string>> userDefinedFields) =>
            _userDefinedFieldOptionsRepository.UpdateAsync(GetPrefix(objectType), userDefinedFields);

        /// <summary>
        /// Any object type not listed throws NotImplementedException, so all three public methods
        /// fail for it. Some prefixes differ from the type name: SampleTemplate maps to "Test
        /// Cost", Datum to "Data" and VariableSuite to "Suite".
        /// </summary>
        private string GetPrefix(ObjectType objectType)
        {
            return objectType switch
            {
                ObjectType.DataSource => "Source",
                ObjectType.SampleTemplate => "Test Cost",
                ObjectType.SamplePoint => "SamplePoint",
                ObjectType.SamplePointGroup => "Sample Point Group",
                ObjectType.Sample => "Sample",
                ObjectType.Variable => "Variable",
                ObjectType.Lithology => "Lithology",
                ObjectType.Construction => "Construction",
                ObjectType.Fill => "Fill",
                ObjectType.Site => "Site",
                ObjectType.Datum => "Data",
                ObjectType.LabReference => "LabRef",
                ObjectType.SiteGroup => "Site Group",
                ObjectType.VariableSuite => "Suite",
                _ => throw new NotImplementedException(),
            };
        }
    }
}
