/*
 * Carries an id and display name for one action plan dropdown entry.
 */
namespace RENBEBEX.BOL.ClientData.ActionCenter
{
    public class ActionPlanForDropdown
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
