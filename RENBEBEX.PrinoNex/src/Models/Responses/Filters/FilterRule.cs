/*
 * A rule group: a condition string that joins the Rule entries in Rules.
 */
using System.Collections;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Responses.Filters
{
    public class FilterRule
    {
        public string Condition { get; set; }

        public IEnumerable<Rule> Rules { get; set; }
    }
}
