/*
 * One leaf rule of a FilterRule: field, id, input, operator and type strings, with an untyped
 * Value.
 */
using System;
using RENBEBEX.PrinoNex.Models;

namespace RENBEBEX.PrinoNex.Models.Responses.Filters
{
    public class Rule
    {
        public string Field { get; set; }

        public string Id { get; set; }

        public string Input { get; set; }

        public string Operator { get; set; }

        public string Type { get; set; }

        public object Value { get; set; }
    }
}
