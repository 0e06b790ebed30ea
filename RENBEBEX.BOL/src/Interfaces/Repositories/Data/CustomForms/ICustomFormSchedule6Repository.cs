/*
 * Synchronous, List-returning reads and writes of the breaches and sites of an action plan.
 * Breaches can be read from the action plan or from a historic table, and
 * CopyBreachesIntoHistoricTable writes the historic copy. Site lookups work by action plan, by
 * breach or by site id.
 */
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.CustomForms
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
        /// Returns a nullable DateTime for the given actionPlanTaskId.
        /// </summary>
        DateTime? getMeDtDue(int actionPlanTaskId);
        LegacySite GetNonBreachSite(int siteId);
    }
}
