/*
 * Supplies action plan type lookups for the action centre repository. Public methods read
 * non-deleted plan types from the shared MP5DB context, split into site and breach types by
 * bIsSitePlan, and list users. Private helpers take an explicit DataDBContext: one decides whether
 * a plan counts as a schedule type, one finds the earliest batch date behind a plan's breaches,
 * and one sets the due date of the plan's Part A tasks from a given date.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Metadata;

namespace RENBEBEX.BOL.EF_Repositories
{
    public partial class ActionCentreRepository : baseMP5DBRepository, IDisposable, IActionCentreRepository, IActionPlanTypeRepository
    {
        #region Action Plan Types related methods

        private bool IsTheActionPlanTypeOfSchedule6(DataDBContext dbContext, bool addNewActionPlan, int actionPlanTypeID, int actionPlanID)
        {
            // When a new plan is being added there is no stored row yet, so the check uses the
            // chosen type ID. Otherwise the type is found through the saved plan, and
            // actionPlanTypeID is not used.
            if (addNewActionPlan)
                return dbContext.tblActionPlanTypes.Any(x => x.lActionPlanTypeID == actionPlanTypeID && (x.sTypeName == "Schedule Notification" || x.sTypeName == "Schedule 6"));

            tblActionPlan _tblActionPlan = dbContext.tblActionPlans.Find(actionPlanID);
            tblActionPlanType _tblActionPlanType = dbContext.tblActionPlanTypes.Find(_tblActionPlan.lActionPlanTypeID);

            return (_tblActionPlanType.sTypeName == "Schedule Notification" || _tblActionPlanType.sTypeName == "Schedule 6");
        }

        private void UpdateDtDue(tblActionPlan tblActionPlan, DateTime earliestDateOfDetection)
        {
            foreach (tblActionPlanTask currentTask in tblActionPlan.tblActionPlanTasks)
            {
                if (currentTask.sNameTask == "Part A")
                {
                    // Part A falls due 24 hours after detection; for example, a detection at 09:00
                    // gives 09:00 the next day. Other tasks keep their dates.
                    currentTask.dtDateDue = earliestDateOfDetection.AddHours(24);
                }
            }
        }

        private DateTime? GetEarliestDate(DataDBContext dbContext, int actionPlanID)
        {
            int lActionPlanID = actionPlanID;
            List<tblActionPlan_Breaches> breaches = dbContext.tblActionPlan_Breaches.Where(x => x.lActionPlanID == lActionPlanID).ToList();

            // Stays null when the plan has no breaches. Otherwise the first breach seeds the
            // value, and later breaches replace it only with an earlier batch dtAdded.
            DateTime? earliestEffectiveDate = null;
            for (int i = 0; i <= breaches.Count() - 1; i++)
            {
                var currentBatch = dbContext.tblDatas.Include(x => x.tblBatch).FirstOrDefault(x => x.lDataID == breaches[i].lDataID).tblBatch;
                if (i == 0)
                {
                    earliestEffectiveDate = currentBatch.dtAdded;
                    continue;
                }

                if (!earliestEffectiveDate.HasValue || currentBatch.dtAdded < earliestEffectiveDate)
                    earliestEffectiveDate = currentBatch.dtAdded;
            }

            return earliestEffectiveDate;
        }

        #endregion

        public List<tblActionPlanType> GiveMeAllActionPlanTypes()
        {
            return MP5DB.tblActionPlanTypes.Where(x => x.bDeleted == false).ToList();
        }

        public List<tblActionPlanType> GetSiteActionPlanTypes()
        {
            return MP5DB.tblActionPlanTypes.Where(x => x.bDeleted == false && x.bIsSitePlan == true).ToList();
        }

        public List<tblActionPlanType> GetBreachActionPlanTypes()
        {
            return MP5DB.tblActionPlanTypes.Where(x => x.bDeleted == false && x.bIsSitePlan == false).ToList();
        }

        public List<tblUser> GiveMeAllUsers()
        {
            // Skips users whose names are blank or whitespace-only and any name containing
            // _superuser, then sorts by name.
            return MP5DB.tblUsers.Where(x => x.sName.Trim().Length > 0 && x.sName.Contains("_superuser") == false).OrderBy(x => x.sName).ToList();
        }
    }
}
