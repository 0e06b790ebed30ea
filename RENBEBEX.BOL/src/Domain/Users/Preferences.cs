/*
 * Holds the home page and group save behaviour preferences.
 */
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Domain.Enums.Users;
using RENBEBEX.BOL.Domain.Enums.Options;

namespace RENBEBEX.BOL.Domain.Users
{
    public class Preferences
    {
        public HomePage HomePage { get; set; }

        public GroupSaveBehaviourType GroupSaveBehaviour { get; set; }
    }
}
