/*
 * Data contract describing a user-defined field together with a value for it: the field's
 * definition (type, object type, order, options, groups) travels alongside Choice, Value and Date.
 */
using System.Runtime.Serialization;

namespace RENBEBEX.PrinoNex.Models.Requests.UserDefinedFields
{
    [DataContract]
    public class UdfValueRequest
    {
        [DataMember(Name = "Id")]
        public int Id { get; set; }

        [DataMember(Name = "Name")]
        public string? Name { get; set; }

        [DataMember(Name = "TypeId")]
        public int TypeId { get; set; }

        [DataMember(Name = "Type")]
        public string? Type { get; set; }

        [DataMember(Name = "ObjectTypeId")]
        public int ObjectTypeId { get; set; }

        [DataMember(Name = "Order")]
        public int Order { get; set; }

        [DataMember(Name = "Options")]
        public IEnumerable<KeyValuePair<int, string>>? Options { get; set; }

        [DataMember(Name = "Groups")]
        public IEnumerable<int>? Groups { get; set; }

        /// <summary>
        /// Choice is a nullable int, while Value and Date are nullable strings; Date is text rather
        /// than a DateTime, so it is not parsed as a date during deserialization.
        /// </summary>
        [DataMember(Name = "Choice")]
        public int? Choice { get; set; }

        [DataMember(Name = "Value")]
        public string? Value { get; set; }

        [DataMember(Name = "Date")]
        public string? Date { get; set; }
    }
}
