/*
 * Carries the edited details of a dashboard: id, name, description, default flag, owner, and the
 * users, roles, user groups and owning user groups it is shared with.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.Dashboards
{
    public class UpdateDashboardRequest
    {
        public int Id { get; set; }

        /// <summary>
        /// The required modifier makes the compiler demand Name in every object initializer.
        /// </summary>
        public required string Name { get; set; }

        public string Description { get; set; }

        public bool Default { get; set; }

        public Guid OwnerId { get; set; }

        /// <summary>
        /// All four sharing lists are get-only and start empty, so they are never null.
        /// </summary>
        public ICollection<Guid> Users { get; } = new List<Guid>();

        public ICollection<Guid> Roles { get; } = new List<Guid>();

        public ICollection<int> UserGroups { get; } = new List<int>();

        public ICollection<int> UserGroupOwners { get; } = new List<int>();
    }
}
