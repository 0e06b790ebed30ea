/*
 * Manual data entry display options as plain bool flags, each false until set, exposed through the
 * IUserProfile interface.
 */
namespace RENBEBEX.BOL.ClientData.ManualDataEntry
{
    public class UserProfile : IUserProfile
    {
        public bool MDE_ShowSampleReferences { get; set; }
        public bool MDE_ShowAllVariables { get; set; }
        public bool MDE_ShowTimeColumn { get; set; }
        public bool MDE_ShowSampleTypeColumn { get; set; }
        public bool MDE_showAllVariablesStyle { get; set; }
        public bool TimeIsCompulsory { get; set; }
    }
}
