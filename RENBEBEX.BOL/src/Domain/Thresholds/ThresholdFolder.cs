/*
 * Named folder holding threshold entries as id and text pairs in a get-only list.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class ThresholdFolder
    {
        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public ICollection<KeyValuePair<int, string>> Thresholds { get; } = new List<KeyValuePair<int, string>>();
    }
}
