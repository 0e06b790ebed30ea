/*
 * Data for a view listing action plan tasks: the tasks, the task status entity rows, the
 * MPFrameMode flag and a raw query string.
 */
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.DAL;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
using RENBEBEX.DAL.Entities.ActionCentre;

namespace RENBEBEX.PrinoNex.Models.ActionPlans
{
    public class MyActionPlansViewModel
    {
        public List<ActionPlanTask> Tasks { get; set; }
        public List<tblActionPlanTaskStatu> ActionPlanTaskStatusList { get; set; }
        public bool MPFrameMode { get; set; }
        public string QueryString { get; set; }
    }
}
