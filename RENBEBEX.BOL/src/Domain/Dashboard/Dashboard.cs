/*
 * Holds one dashboard's id, name, description, last update time, deleted and default flags, owner
 * id and name, and optional source database and source dashboard ids.
 */
using System;

namespace RENBEBEX.BOL.Domain.Dashboard
{
    public class Dashboard
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime Updated { get; set; }
        public bool Deleted { get; set; }
        public bool Default { get; set; }
        public Guid OwnerId { get; set; }
        public string OwnerName { get; set; }
        public int? SourceDatabaseId { get; set; }
        public int? SourceDashboardId { get; set; }
    }
}
