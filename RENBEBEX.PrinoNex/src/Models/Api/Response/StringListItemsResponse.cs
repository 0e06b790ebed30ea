/*
 * A value-and-name pair whose value is always a string, built from an int, from a Guid or set
 * directly.
 */
using System;
using System.Globalization;

namespace RENBEBEX.PrinoNex.Models.Api.Response
{
    public class StringListItemsResponse
    {
        public StringListItemsResponse(int value, string name)
        {
            // Invariant culture keeps the text the same under any server culture, so -42 always
            // becomes "-42".
            Value = value.ToString(CultureInfo.InvariantCulture);
            Name = name;
        }
        public StringListItemsResponse(Guid value, string name)
        {
            // Uses the default Guid format of 32 hex digits in hyphenated 8-4-4-4-12 groups.
            Value = value.ToString();
            Name = name;
        }
        public StringListItemsResponse() { }
        public string Value { get; set; }
        public string Name { get; set; }
    }
}
