/*
 * Stores a named filter owned by a Guid owner id. The filter may be public, and its definition is
 * kept as a string in FilterInfo.
 */
using System;
using RENBEBEX.BOL.Domain.Enums.Filters;

namespace RENBEBEX.BOL.Domain.Filters
{
    public class Filter
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public bool IsPublic { get; set; }

        public Guid OwnerId { get; set; }

        public string FilterInfo { get; set; }
    }
}
