using RENBEBEX.DAL;
using RENBEBEX.DAL.SprocResults.Variables;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.ClientData.DataSources;

namespace RENBEBEX.BOL.Static_Classes
{
    internal static class SharedFunctions
    {
        /// <summary>
        /// Any status other than Active counts as deleted, so a new status value is treated as
        /// deleted unless handled here.
        /// </summary>
        public static bool IsDeleted(eStatus eStatus)
        {
            if(eStatus == eStatus.Active)
            {
                return false;
            }
            return true;
        }
    }
}
