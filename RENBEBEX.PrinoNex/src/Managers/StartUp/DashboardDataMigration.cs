using RENBEBEX.BOL.Managers;
using ElmahCore;
using static RENBEBEX.BOL.Services.ServiceLocator;

namespace RENBEBEX.PrinoNex.Managers.StartUp
{
    /// <summary>
    /// Class <c>DashboardDataMigration</c> provides static methods with data migration
    /// </summary>
    public sealed class DashboardDataMigration
    {
        #region private

        private DashboardDataMigration() { }

        #endregion private

        #region public Module

        /// <summary>
        /// Method <c>Run</c> cleans up data of deleted dashboards
        /// </summary>      
        public static void Run()
        {
            try
            {
                var manager = Current.Create<DashboardDeletedDataCleanUpManager>();
                manager.CleanUpDataAsync().GetAwaiter().GetResult();
            }
            catch (System.Exception e)
            {
                e.RaiseError();
            }
        }

        #endregion public Module
    }
}
