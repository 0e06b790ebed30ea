/*
 * Reads, snapshots and locates the site for the breaches tied to an action plan. Breaches come
 * first from a historic snapshot table and, when that returns none, from the live action plan
 * query; both calls pass the current thread's UI culture name. Copying reads the live breaches,
 * stages only rows not already stored with the same key and measurement fields, then saves once.
 * The site lookups reuse the same breach list. A separate method finds the earliest batch added
 * time among the data behind a task's plan breaches.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.CustomForms;
using RENBEBEX.DAL.Entities.ActionCentre;
using RENBEBEX.DAL.Entities.CustomForms;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Threading;

namespace RENBEBEX.DAL.Repositories.CustomForms
{
    public class CustomFormSchedule6Repository : baseMP5DBRepository, ICustomFormSchedule6Repository
    {
        /// <summary>
        /// Returns the snapshot whenever it has any rows. An empty snapshot, such as for a plan
        /// never copied, falls back to the live breaches.
        /// </summary>
        public List<ActionCenterBreach> GetBreachesForActionPlan(int actionPlanID)
        {

            var breaches = RetrieveBreachesFromHistoricTable(actionPlanID);

            if (breaches.Count == 0)
            {
                breaches = RetrieveBreachesFromActionPlan(actionPlanID);
            }

            return breaches;
        }

        public List<ActionCenterBreach> RetrieveBreachesFromHistoricTable(int actionPlanID)
        {
            // The UI culture name of the calling thread is passed to the query, so the same plan
            // can return different text on threads with different cultures.
            var culture = Thread.CurrentThread.CurrentUICulture;

            var breaches = MP5DB.Schedule6BreachList(actionPlanID, culture.Name);

            return breaches.Select((x) =>
            {
                return new ActionCenterBreach(x);
            }).ToList();

        }

        public List<ActionCenterBreach> RetrieveBreachesFromActionPlan(int actionPlanID)
        {
            var culture = Thread.CurrentThread.CurrentUICulture;

            var breaches = MP5DB.GetBreachesForActionPlan(actionPlanID, culture.Name);

            return breaches.Select((b) =>
            {
                return new ActionCenterBreach(b);
            }).ToList();

        }

        /// <summary>
        /// Reads the live breaches and stores them as the snapshot. Calling it again adds no row
        /// that already matches a stored one on the checked fields.
        /// </summary>
        public void CopyBreachesIntoHistoricTable(int actionPlanID)
        {
            var actionPlanBreaches = RetrieveBreachesFromActionPlan(actionPlanID);
            CopyBreachesIntoHistoricTable(actionPlanBreaches, actionPlanID);
        }

        private void CopyBreachesIntoHistoricTable(List<ActionCenterBreach> actionPlanBreaches, int actionPlanID)
        {
            foreach (var breach in actionPlanBreaches)
            {
                var bRow = new tblCustomForm_Schedule6_Breaches()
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

                // A row is skipped only when every listed field matches, so a change in value,
                // date or either limit adds a new row. Any queries the database, not rows staged
                // by Add in this loop, so identical breaches within one list are all staged.
                if (MP5DB.tblCustomForm_Schedule6_Breaches.Any(x => x.lActionPlanID == bRow.lActionPlanID &&
                                                    x.lDataPointID == bRow.lDataPointID &&
                                                    x.lSiteID == bRow.lSiteID &&
                                                    x.lSamplePointID == bRow.lSamplePointID &&
                                                    x.lVariableID == bRow.lVariableID &&
                                                    x.dtDate == bRow.dtDate &&
                                                    x.dValue == bRow.dValue &&
                                                    x.dLowerLimit == bRow.dLowerLimit &&
                                                    x.dUpperLimit == bRow.dUpperLimit) == false)
                {
                    MP5DB.tblCustomForm_Schedule6_Breaches.Add(bRow);
                }
            }

            // One SaveChanges after the loop writes all staged rows together. When nothing was
            // staged, nothing is written.
            MP5DB.SaveChanges();
        }

        /// <summary>
        /// Returns the earliest batch added time among the data points in the breaches of the
        /// task's plan, or null when the plan has no breach rows.
        /// </summary>
        public DateTime? getMeDtDue(int actionPlanTaskId)
        {
            tblActionPlanTask atRow = MP5DB.tblActionPlanTasks.Find(actionPlanTaskId);
            // Find returns null for an unknown task id, and reading lActionPlanID then throws, so
            // the task must exist.
            int actionPlanID = atRow.lActionPlanID;

            List<tblActionPlan_Breaches> ABRows =
                MP5DB.tblActionPlan_Breaches.Where(x => x.lActionPlanID == actionPlanID).ToList();

            DateTime? dataDateSave = null;
            for (int i = 0; i <= ABRows.Count - 1; i++)
            {
                // Runs one query per breach row and loads the batch with its data row. A breach
                // whose data row is missing makes the chained .tblBatch throw.
                var tblBatch = MP5DB.tblDatas.Include(s => s.tblBatch).FirstOrDefault(x => x.lDataID == ABRows[i].lDataID)
                    .tblBatch;
                // The first row seeds the result, and later rows replace it only when earlier. For
                // batches added at times 5, 2 and 9, the result is 2.
                if (i == 0)
                {
                    dataDateSave = tblBatch.dtAdded;
                }
                else
                {
                    if (tblBatch.dtAdded < dataDateSave)
                    {
                        dataDateSave = tblBatch.dtAdded;
                    }
                }
            }

            return dataDateSave;
        }

        public LegacySite GetNonBreachSite(int siteId)
        {
            // Looks the site up by its own id, not through breaches. A LegacySite is built even
            // when FirstOrDefault finds no site.
            return new LegacySite(MP5DB.Sites.Where(s => s.lSiteID == siteId).FirstOrDefault());
        }

        public LegacySite GetSite(int actionPlanId)
        {
            // The first distinct site id in the breach list decides. For a plan with breaches at
            // sites 4 and 7, in that order, site 4 is used.
            List<int?> siteIds = GetBreachesForActionPlan(actionPlanId).Select((ActionCenterBreach breach) => breach.lSiteID).Distinct().ToList();

            int? siteId = siteIds.FirstOrDefault();

            return new LegacySite(MP5DB.Sites.Where(s => s.lSiteID == siteId).FirstOrDefault());
        }

        public LegacySite GetBreachSite(int dbID, int actionPlanID)
        {
            List<int?> siteIds = GetBreachesForActionPlan(actionPlanID).Select((ActionCenterBreach breach) => breach.lSiteID).Distinct().ToList();

            // A site is returned only when the breaches have exactly one distinct, non-null site
            // id. Several sites, no breaches or a null site give null.
            if (siteIds.Count == 1 && siteIds.ElementAt(0).HasValue)
            {
                int siteID = Convert.ToInt32(siteIds.ElementAt(0).Value);
                return new LegacySite(MP5DB.Sites.Where(s => s.lSiteID == siteID).FirstOrDefault());
            }

            return null;
        }
    }
}
