/*
 * Declares visit checkout and check-in, listing checkouts, loading details, updating the
 * completion percentage, and reading threshold summaries and the hierarchy for a date and source.
 */
using RENBEBEX.DAL;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data {
    public interface IVisitRepository {
        /// <summary>
        /// Returns an int; CheckInVisit takes a checkoutId, a cancelled flag and a comment.
        /// </summary>
        int CheckoutVisit(int visitRecordId, int userId, string deviceName, string comment);

        void CheckInVisit(int checkoutId, bool isCancelled, string comment);

        IReadOnlyList<usp_VisitRecord_ListCheckouts_Result> ListVisitCheckouts(int visitRecordId, int userId, string deviceName);

        usp_VisitRecord_Details_Result GetVisitRecordDetails(int visitRecordId, string cultureName = null);

        void UpdatePercentageComplete(int visitRecordId, double percentageComplete);

        IReadOnlyList<VisitThresholdSummary> GetThresholdsSummary(int visitRecordId, DateTime dtDate, int sourceId, string culture);

        List<VisitThresholdSamplePoint> GetThresholdsHierarchy(int visitRecordId, DateTime sampleDate, int sourceId);
    }
}
