/*
 * A named group of obligations, held as pairs of id and name.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Obligations
{
    public class ObligationGroup
    {
        /// <summary>
        /// Reserved group id of 0. As a const, its value is copied into calling code at compile
        /// time, so changing it means recompiling any code that uses it.
        /// </summary>
        public const int UngroupedId = 0;

        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public ICollection<KeyValuePair<int, string>> Obligations { get; } = [];
    }
}
