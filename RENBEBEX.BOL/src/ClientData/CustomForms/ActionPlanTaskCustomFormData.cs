/*
 * Adds an action plan task id to form data.
 */
namespace RENBEBEX.BOL.ClientData.CustomForms
{
    public class ActionPlanTaskCustomFormData:CustomFormDataWithJSON
    {
        public int lActionPlanTaskID { get; set; }
    }
}
