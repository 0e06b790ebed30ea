/*
 * Client form of a visit record with its name, date and ID. The constructor sets only those three,
 * leaving the completion percentage and schedule ID at zero until assigned.
 */
using System;

namespace RENBEBEX.BOL.ClientData.MonitoringSchedules
{
    public class VisitRecord
    {
        public string sName { get; set; }
        public DateTime dtDate { get; set; }
        public int id { get; set; }

        public double dPercentageComplete { get; set; }
        public int lMonitoringScheduleID { get; set; }

        public VisitRecord(int pid, string pName, DateTime pDate)
        {
            id = pid;
            sName = pName;
            dtDate = pDate;
        }

        public VisitRecord()
        { }
    }
}
