using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Calculations
{
    /// <summary>
    /// Class to house the details of a AggregateFrequency record
    /// </summary>
    public class AggregateFrequency
    {
        #region Properties
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public ICollection<KeyValuePair<int, string>> Starts { get; } = new List<KeyValuePair<int, string>>();
        #endregion
    }
}
