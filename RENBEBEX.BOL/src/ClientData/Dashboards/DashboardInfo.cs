/*
 * Holds a dashboard's identity, owner, last update time and the users, roles and user groups it is
 * shared with.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.Dashboards
{
    public class DashboardInfo
    {
        public int DashboardId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Guid OwnerId  { get; set; }
        public DateTime LastUpdate  { get; set; }
        public List<Guid> SharedWithUsers { get; set; }
        public List<Guid> SharedWithRoles { get; set; }
        public List<int> SharedWithUserGroups { get; set; }

        /// <summary>
        /// The constructor starts all three sharing lists empty, so callers can add to them without
        /// null checks.
        /// </summary>
        public DashboardInfo()
        {
            SharedWithRoles = new List<Guid>();
            SharedWithUserGroups = new List<int>();
            SharedWithUsers = new List<Guid>();
        }
    }
}
