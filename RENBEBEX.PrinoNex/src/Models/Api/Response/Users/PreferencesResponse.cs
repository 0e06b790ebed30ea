/*
 * User preferences holding only the GroupSaveBehaviourType setting.
 */
using RENBEBEX.BOL.Domain.Enums.Users;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Users
{
    public class PreferencesResponse
    {
        public GroupSaveBehaviourType GroupSaveBehaviour { get; set; }
    }
}
