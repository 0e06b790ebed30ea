using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Aliases;

namespace RENBEBEX.BOL.Domain.Variables
{
    /// <summary>
    /// Measurement unit with aliases; deletion is a flag.
    /// </summary>
    public class Unit
    {
        /// <summary>
        /// Id of the unit
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Name of the unit
        /// </summary>
        public string? Name { get; set; }

        /// <summary>
        /// Aliases of the unit
        /// </summary>
        public ICollection<Alias> Aliases { get; } = new List<Alias>();

        public int? UpdateUserId { get; set; }
        public string? UpdateUsername { get; set; }
        public DateTime UpdateDate { get; set; }
        public bool IsDeleted { get; set; }
    }
}
