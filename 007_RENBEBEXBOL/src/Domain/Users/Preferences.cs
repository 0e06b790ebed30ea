using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Domain.Enums.Users;

namespace RENBEBEX.BOL.Domain.Users
{
    public class Preferences
    {
        public HomePage HomePage { get; set; }

        public GroupSaveBehaviourType GroupSaveBehaviour { get; set; }
    }
}
