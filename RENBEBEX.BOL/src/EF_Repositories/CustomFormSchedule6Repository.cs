/*
 * Supplies breach data for action plans, read either from a stored snapshot in
 * tblCustomForm_Schedule6_Breaches or live from a procedure. GetBreachesForActionPlan prefers the
 * snapshot and falls back to the live list when the snapshot is empty, and GetSite and
 * GetBreachSite both build on it. CopyBreachesIntoHistoricTable writes the live list into the
 * snapshot table. getMeDtDue derives a date from the batches of the breached data points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Entities;
using RENBEBEX.DAL.Entities.Sites;
using Microsoft.EntityFrameworkCore;
using Site = RENBEBEX.DAL.Entities.Sites.Site;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class CustomFormSchedule6Repository : baseMP5DBRepository, ICustomFormSchedule6Repository
    {

        public List<ActionCenterBreach> GetBreachesForActionPlan(int actionPlanID)
        {
            // Only an empty snapshot triggers the live query; once the snapshot has rows it is
            // returned as it is, even if the live breaches differ.
            var breaches = RetrieveBreachesFromHistoricTable(actionPlanID);
            if (breaches.Count == 0)
            {
                breaches = RetrieveBreachesFromActionPlan(actionPlanID);
            }

            return breaches;
        }

        public List<ActionCenterBreach> RetrieveBreachesFromHistoricTable(int actionPlanID)
        {
            // Both reads pass the name of the current UI culture, such as "en-GB", to their
            // procedure.
            return MP5DB.Schedule6BreachList(actionPlanID, System.Threading.Thread.CurrentThread.CurrentUICulture.Name)
                .Select(x => new ActionCenterBreach(x)).ToList();
        }

        public List<ActionCenterBreach> RetrieveBreachesFromActionPlan(int actionPlanID)
        {
            return MP5DB.usp_ActionCentre_BreachesForActionPlan(actionPlanID, System.Threading.Thread.CurrentThread.CurrentUICulture.Name).Select(b => new ActionCenterBreach(b)).ToList();
        }

        public void CopyBreachesIntoHistoricTable(int actionPlanID)
        {
            var actionPlanBreaches = RetrieveBreachesFromActionPlan(actionPlanID);
            CopyBreachesIntoHistoricTable(actionPlanBreaches, actionPlanID);
        }

        void CopyBreachesIntoHistoricTable(List<ActionCenterBreach> actionPlanBreaches, int actionPlanID)
        {
            foreach (ActionCenterBreach breach in actionPlanBreaches)
            {
                // A null site id is stored as 0.
                var bRow = new DAL.tblCustomForm_Schedule6_Breaches()
                {
                    lActionPlanID = actionPlanID,
                    lDataPointID = breach.lDataID,
                    lSiteID = breach.lSiteID ?? 0,
                    sSiteLongName = breach.sSiteLongName,
                    lSamplePointID = breach.lSamplePointID,
                    sSamplePointLongName = breach.sSamplePointLongName,
                    lVariableID = breach.lVariableID,
                    sVariableLongName = breach.sVariableLongName,
                    dtDate = breach.dtDate,
                    dValue = breach.dValue,
                    dLowerLimit = breach.dLowerLimit,
                    dUpperLimit = breach.dUpperLimit
                };

                // A row is added only if no saved row matches on all of these fields, so copying
                // the same plan again does not duplicate rows that are already stored.
                if (!MP5DB.tblCustomForm_Schedule6_Breaches.Any( 
			                x => x.lActionPlanID == bRow.lActionPlanID 
		                      && x.lDataPointID == bRow.lDataPointID 
                              && x.lSiteID == bRow.lSiteID 
                              && x.lSamplePointID == bRow.lSamplePointID 
                              && x.lVariableID == bRow.lVariableID
	                          && x.dtDate == bRow.dtDate
	                          && x.dValue == bRow.dValue
	                          && x.dLowerLimit == bRow.dLowerLimit
	                          && x.dUpperLimit == bRow.dUpperLimit))
                {
                    MP5DB.tblCustomForm_Schedule6_Breaches.Add(bRow);
                }
            }
            // All rows added in the loop are committed together here.
            MP5DB.SaveChanges();
        }

        public DateTime? getMeDtDue(int actionPlanTaskId)
        {
            // The result is the earliest dtAdded among the batches of the data points breached
            // under the task's action plan, or null when the plan has no breaches.
            var actionPlanTask = MP5DB.tblActionPlanTasks.Find(actionPlanTaskId);
            int actionPlanId = actionPlanTask.lActionPlanID;
            var breachesForActionPlan = MP5DB.tblActionPlan_Breaches.Where(x=>x.lActionPlanID == actionPlanId).ToList();
            DateTime? resultDate = null;
            for (int i = 0; i <= breachesForActionPlan.Count - 1; i++)
            {
                var batch = MP5DB.tblDatas.Include(s=>s.tblBatch).FirstOrDefault(x=>x.lDataID == breachesForActionPlan[i].lDataID).tblBatch;
                // The first batch seeds the result and later ones replace it only if added
                // earlier, so batches added at times 5, 2 and 9 give 2.
                if (i == 0)
                {
                    resultDate = batch.dtAdded;
                }
                else if (batch.dtAdded < resultDate)
                {
                    resultDate = batch.dtAdded;
                }
            }

            return resultDate;
        }

      public RENBEBEX.BOL.ClientData.SitesSamplePoints.LegacySite GetSite(int actionPlanId)
      {
          // The first distinct site id is used even when the breaches span several sites, and it
          // may be null; when nothing matches, FirstOrDefault hands null to LegacySite.
          List<int?> siteIds = GetBreachesForActionPlan(actionPlanId).Select(breach => breach.lSiteID).Distinct().ToList();
          var siteId = siteIds.FirstOrDefault();
         return new LegacySite(MP5DB.Sites.Where(s => s.lSiteID == siteId).FirstOrDefault());
      }

        public RENBEBEX.BOL.ClientData.SitesSamplePoints.LegacySite GetBreachSite(int dbID, int actionPlanID)
        {
            var siteIDs = GetBreachesForActionPlan(actionPlanID).Select(breach => breach.lSiteID).Distinct().ToList();

            // A site is returned only when all breaches share one non-null site id: sites 3 and 3
            // give site 3, while 3 and 4, or a lone null, give null.
            if (siteIDs.Count == 1 && siteIDs.ElementAt(0).HasValue)
            {
                var siteID = Convert.ToInt32(siteIDs.ElementAt(0).Value);
                return new LegacySite(MP5DB.Sites.Where(s => s.lSiteID == siteID).FirstOrDefault());
            }

            return null;
        }
    }
}
