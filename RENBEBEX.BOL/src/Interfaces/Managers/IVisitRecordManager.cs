/*
 * Declares visit record work for an MP5 user: listing current visits, visits per schedule and
 * pending schedules, loading variable options and validation, updating a sample's status, and
 * getting details.
 */
using RENBEBEX.BOL.ClientData.MonitoringSchedules;
using RENBEBEX.BOL.ClientData.Variables;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces.Managers {
    public interface IVisitRecordManager {
        List<VisitRecordListing> GetCurrentVisitsList(bool bDailyCheck, int mp5UserId);

        List<VisitRecordListing> GetVisitRecordList(int monitoringScheduleId, bool isDailyCheck, int mp5UserId);

        List<MonitoringScheduleListing> GetPendingMonitoringSchedules(bool isDailyCheck, int mp5UserId);

        List<VariableOption> GetVariableOptions(int visitRecordId, int mp5UserId, int sourceId);

        /// <summary>
        /// Both arguments are nullable here.
        /// </summary>
        List<VariableValidation> GetVisitVariableValidation(int? visitRecordId, DateTime? dtDate);

        void UpdateSampleStatus(int visitRecordId, int samplePointId, int sampleStatusId, string comment, int? sampleTypeId, string psSampleRef);

        /// <summary>
        /// The culture, language and separator arguments all default to null.
        /// </summary>
        VisitRecordDetails GetVisitRecordDetails(int visitRecordId, string psCulture = null, string psLang = null, string psDecimal = null, string psThousand = null);
    }
}
