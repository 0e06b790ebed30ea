/*
 * Adds Schedule 6 fields to the action plan task form data: setup details, submission status and
 * id, email text, emission type and the breaches involved.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.ActionCenter;

namespace RENBEBEX.BOL.ClientData.CustomForms
{
    public class ActionPlanSchedule6Data:ActionPlanTaskCustomFormData
    {
        public ActionPlanSchedule6Data()
        {
            // Starts the breach list empty rather than null, so callers can add to it without a
            // null check.
            aBreaches = new List<ActionCenterBreach>();
        }

        public string FullName { get; set; }
        public Schedule6SetupData SetupData { get; set; }
        public List<ActionCenterBreach> aBreaches { get; set; }
        public Schedule6Status SubmissionStatus { get; set; }
        public int? SubmissionID { get; set; }
        public int? actionPlanID { get; set; }
        public string emailContent { get; set; }
        public string emissionType { get; set; }
    }
}
