/*
 * Describes a dashboard with its owner, access lists and widgets, on top of the shared entity
 * fields inherited from StandardEntityResponse.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Dashboards
{
    public class DashboardResponse : Responses.Objects.StandardEntityResponse
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public bool Default { get; set; }
        public Guid OwnerId { get; set; }
        public string OwnerName { get; set; } = string.Empty;
        /// <summary>
        /// The four access collections are getter-only and start as empty lists, so they are never
        /// null and callers add to them in place.
        /// </summary>
        public ICollection<int> UserGroupOwners { get; } = new List<int>();
        public ICollection<int> UserGroups { get; } = new List<int>();
        public ICollection<Guid> Users { get; } = new List<Guid>();
        public ICollection<Guid> Roles { get; } = new List<Guid>();
        /// <summary>
        /// Nullable, so null stands apart from true and false as not stated.
        /// </summary>
        public bool? IsEditable { get; set; }
        /// <summary>
        /// Getter-only and initialized empty, so it is never null.
        /// </summary>
        public ICollection<WidgetResponse> Widgets { get; } = new List<WidgetResponse>();
    }
}
