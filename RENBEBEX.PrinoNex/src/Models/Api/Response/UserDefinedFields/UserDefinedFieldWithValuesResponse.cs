/*
 * A user-defined field plus its value, which can be an optional choice id, a string or an optional
 * date, and an optional group id.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Response.UserDefinedFields
{
    public class UserDefinedFieldWithValuesResponse : UserDefinedFieldResponse
    {
        public int? Choice { get; set; }
        public string Value { get; set; }
        public DateTime? Date { get; set; }
        public int? GroupId { get; set; }
    }
}
