/*
 * Holds one dashboard record: its name, description, update stamp and owner, lists of user group
 * ids and of user and role Guids, and its widgets.
 */
#nullable enable
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Dashboards
{
    public class Dashboard
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public DateTime Updated { get; set; }
        public string? UpdatedBy { get; set; }
        public bool Default { get; set; }
        public string OwnerName { get; set; } = string.Empty;
        public Guid OwnerId { get; set; }
        public bool? IsEditable { get; set; }
        /// <summary>
        /// The four id lists and Widgets are get-only and start empty, so callers add to them
        /// instead of replacing them.
        /// </summary>
        public ICollection<int> UserGroupOwners { get; } = new List<int>();
        public ICollection<int> UserGroups { get; } = new List<int>();
        public ICollection<Guid> Users { get; } = new List<Guid>();
        public ICollection<Guid> Roles { get; } = new List<Guid>();
        public ICollection<DashboardWidget> Widgets { get; } = new List<DashboardWidget>();
    }
}
