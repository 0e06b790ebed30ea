/*
 * Describes one field offered to the filter builder: its id, field, label, data type, input kind,
 * allowed values and option group name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Filters;

namespace RENBEBEX.PrinoNex.Models.Responses.Filters
{
    public class FilterOptionItem
    {
        public string Id { get; set; }

        public string Field { get; set; }

        public string Label { get; set; }

        public string Type { get; set; }

        public string Input { get; set; }

        public IEnumerable<FilterValue> Values { get; set; }

        public string Optgroup { get; set; }
    }
}
