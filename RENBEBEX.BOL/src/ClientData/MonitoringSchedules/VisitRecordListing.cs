/*
 * Row shown in a visit record list, with its dates held as display text.
 */
using System;

namespace RENBEBEX.BOL.ClientData.MonitoringSchedules
{
    public class VisitRecordListing
    {
        public string name;
        public long id;
        public string dtPlanned;
        public string dtMinDate;
        public string dtMaxDate;
        public double perComplete;
        public bool bCheckedout;
        public long SourceID;

        public VisitRecordListing()
        {

        }

        public VisitRecordListing(string psName, long plVisitRecord, DateTime pdtPlanned, double pdPercentageComplete, bool pbCheckedout, long plSourceID)
        {
            name = psName;            
            id = plVisitRecord;
            // Day 7 of month 3 gives "07 Mar" followed by the year under an English culture; other
            // cultures use their own month abbreviations.
            dtPlanned = pdtPlanned.ToString("dd MMM yyyy");
            try
            {
                // Rounded to two places for display, so 33.3333 shows as 33.33.
                perComplete = Math.Round(pdPercentageComplete, 2);
            }
            catch
            {
                perComplete = 0;
            }            
            bCheckedout = pbCheckedout;
            SourceID = plSourceID;
        }
    }
}
