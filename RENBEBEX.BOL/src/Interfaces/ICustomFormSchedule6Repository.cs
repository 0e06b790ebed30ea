/*
 * Breach, site and due date reads for an action plan's Schedule 6 custom form. Breaches come
 * either from the plan or from a historic table, and CopyBreachesIntoHistoricTable fills that
 * table for a plan.
 */
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces
{
    public interface ICustomFormSchedule6Repository
    {
        List<ActionCenterBreach> GetBreachesForActionPlan(int actionPlanID);
        List<ActionCenterBreach> RetrieveBreachesFromHistoricTable(int actionPlanID);
        List<ActionCenterBreach> RetrieveBreachesFromActionPlan(int actionPlanID);
        void CopyBreachesIntoHistoricTable(int actionPlanID);

        LegacySite GetSite(int actionPlanId);
        LegacySite GetBreachSite(int dbID, int actionPlanID);

        /// <summary>
        /// The due date is nullable, so a task may have no due date.
        /// </summary>
        DateTime? getMeDtDue(int actionPlanTaskId);
    }
}
