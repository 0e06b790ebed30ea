/*
 * Carries a user's group-save behaviour and four data-entry display toggles.
 */
using RENBEBEX.BOL.Domain.Enums.Users;

namespace RENBEBEX.PrinoNex.Models.Responses.Users
{
    public class PreferencesResponse
    {
        public GroupSaveBehaviourType GroupSaveBehaviour
        {
            get;
            set;
        }

        /// <summary>
        /// The toggles are bool?, so null is distinct from false and a response can leave a
        /// preference unset.
        /// </summary>
        public bool? ShowSampleTypeColumnInDataEntry
        {
            get;
            set;
        }

        public bool? ShowAllVariablesInDataEntry
        {
            get;
            set;
        }

        public bool? ShowSampleReferencesInDataEntry
        {
            get;
            set;
        }

        public bool? ShowTimeColumnInDataEntry
        {
            get;
            set;
        }
    }
}
