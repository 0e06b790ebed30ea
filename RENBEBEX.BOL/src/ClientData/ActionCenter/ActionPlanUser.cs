/*
 * A user's optional id and display name for action plans.
 */
namespace RENBEBEX.BOL.ClientData.ActionCenter
{
    public class ActionPlanUser
    {
        public int? lUserID { get; set; }
        public string sUserName { get; set; }
    }
}
