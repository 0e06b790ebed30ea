/*
 * Wraps stored procedures on the visit-record database context for checking visits out and in,
 * listing checkouts, reading details, updating progress and querying thresholds. Most methods pass
 * their arguments straight through. GetThresholdsHierarchy instead folds a flat row set into
 * sample points, then variables, then thresholds. That folding only groups correctly if rows
 * arrive ordered by sample point and then by variable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.DAL;
using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class VisitRepository : baseMP5DBRepository, IVisitRepository
    {
        public VisitRepository(int databaseId) : base(databaseId) { }

        public int CheckoutVisit(int visitRecordId, int userId, string deviceName, string comment)
        {
            // First() throws if the procedure returns no row. The checkout id returned here is the
            // value CheckInVisit later takes.
            return m_MP5DB.usp_VisitRecord_AddCheckout(visitRecordId, userId, deviceName, comment).First().lVisitRecordCheckOutID;
        }

        public void CheckInVisit(int checkoutId, bool isCancelled, string comment)
        {
            m_MP5DB.usp_VisitRecord_AddCheckin(checkoutId, isCancelled, comment);
        }

        public IReadOnlyList<usp_VisitRecord_ListCheckouts_Result> ListVisitCheckouts(int visitRecordId, int userId, string deviceName)
        {
            return m_MP5DB.usp_VisitRecord_ListCheckouts(visitRecordId, userId, deviceName).ToList();
        }

        public usp_VisitRecord_Details_Result GetVisitRecordDetails(int visitRecordId, string cultureName = null)
        {
            // A null culture falls back to the calling thread's UI culture name.
            if (cultureName == null)
                cultureName = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            // First() throws when the procedure yields no row for this visit.
            var visit = (from v in m_MP5DB.usp_VisitRecord_Details(visitRecordId, cultureName, null, null, null)
                         select v).First();
            return visit;
        }

        public void UpdatePercentageComplete(int visitRecordId, double percentageComplete)
        {
            m_MP5DB.usp_VisitRecord_UpdatePercentageComplete(visitRecordId, percentageComplete);
        }

        public IReadOnlyList<VisitThresholdSummary> GetThresholdsSummary(int visitRecordId, DateTime dtDate, int sourceId, string culture)
        {
            var results = m_MP5DB.usp_VisitRecord_ListThresholds_Summary(visitRecordId, dtDate, sourceId, culture);

            // Row is converted to long, and each row becomes one summary entry.
            return results.Select(t => new VisitThresholdSummary(Convert.ToInt64(t.Row), t.Threshold_Name, t.Level_Name, t.Level_Importance, t.Level_Type)).ToList();
        }

        public List<VisitThresholdSamplePoint> GetThresholdsHierarchy(int visitRecordId, DateTime sampleDate, int sourceId)
        {
            var returnValue = new List<VisitThresholdSamplePoint>();

            var results = m_MP5DB.usp_VisitRecord_ListThresholds(visitRecordId, sampleDate, sourceId);

            // Both trackers start at 0, so the first row with non-zero ids opens a new group.
            long currentSample = 0;
            long currentVariable = 0;

            // These placeholders are replaced by the first row and never added to the result.
            VisitThresholdSamplePoint currentPoint = new VisitThresholdSamplePoint();
            VisitThresholdVariables currentVariableObject = new VisitThresholdVariables();
            foreach (var val in results)
            {
                if (val.lSamplePointID != currentSample)
                {
                    currentPoint = new VisitThresholdSamplePoint(val.lSamplePointID.GetValueOrDefault());
                    returnValue.Add(currentPoint);
                    currentSample = Convert.ToInt64(val.lSamplePointID);
                    // The reset lets the same variable id under a new sample point get its own
                    // entry. For example, rows (S1,V7),(S2,V7) yield two variable objects.
                    currentVariable = 0;
                }
                if (val.lVariableID != currentVariable)
                {
                    currentVariableObject = new VisitThresholdVariables(val.lVariableID.GetValueOrDefault());
                    currentPoint.Variables.Add(currentVariableObject);

                    currentVariable = Convert.ToInt64(val.lVariableID);
                }

                // Each row adds exactly one threshold to the variable currently open.
                currentVariableObject.Thresholds.Add(new VisitThreshold(val.Level_Lower_Limit, val.Level_Upper_Limit, val.Row.GetValueOrDefault()));
            }


            // An empty result set returns an empty list.
            return returnValue;
        }
    }
}
