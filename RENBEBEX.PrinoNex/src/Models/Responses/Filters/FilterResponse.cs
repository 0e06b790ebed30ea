/*
 * Saved filter returned to clients, with its rule tree as a FilterRule and the Guid of its owner.
 */
using System;
using Newtonsoft.Json;

namespace RENBEBEX.PrinoNex.Models.Responses.Filters
{
    public class FilterResponse
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public bool IsPublic { get; set; }

        public FilterRule FilterRules { get; set; }

        public Guid OwnerId { get; set; }

    }
}
