/*
 * Manual data entry settings a user profile exposes: which columns and variables to show, and
 * whether time must be entered.
 */
namespace RENBEBEX.BOL.ClientData.ManualDataEntry
{
    public interface IUserProfile
    {
        //MDE Settings
        bool MDE_ShowSampleReferences { get; set; }

        bool MDE_ShowAllVariables { get; set; }

        bool MDE_ShowTimeColumn { get; set; }

        bool MDE_ShowSampleTypeColumn { get; set; }

        bool MDE_showAllVariablesStyle { get; set; }
        bool TimeIsCompulsory { get; set; }

    }
}
