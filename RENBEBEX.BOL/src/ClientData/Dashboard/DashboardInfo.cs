/*
 * Describes a dashboard and whom it is shared with: individual users and roles by GUID and user
 * groups by int id, plus an optional source database and dashboard.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.Dashboard
{
    public class DashboardInfo
    {
        /// <summary>
        /// Starts each sharing list empty so callers can add to it at once; the setters still allow
        /// replacing a list with null.
        /// </summary>
        public DashboardInfo()
        {
            SharedWithRoles = new List<Guid>();
            SharedWithUserGroups = new List<int>();
            SharedWithUsers = new List<Guid>();
        }

        public int DashboardId
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public bool IsDefault
        {
            get;
            set;
        }

        public Guid OwnerId
        {
            get;
            set;
        }

        public DateTime LastUpdate
        {
            get;
            set;
        }

        public List<Guid> SharedWithUsers
        {
            get;
            set;
        }

        public List<Guid> SharedWithRoles
        {
            get;
            set;
        }

        public List<int> SharedWithUserGroups
        {
            get;
            set;
        }

        public int? SourceDatabaseId { get; set; }

        public int? SourceDashboardId { get; set; }
    }
}
