using ElmahCore;
using static RENBEBEX.BOL.Services.ServiceLocator;

namespace RENBEBEX.PrinoNex.Managers.StartUp
{
    /// <summary>
    /// Class <c>ObligationConditionMigration</c> provides static methods with data migration
    /// </summary>
    public sealed class ObligationConditionMigration
    {
        #region private

        private ObligationConditionMigration() { }

        #endregion private

        #region public Module

        /// <summary>
        /// Method <c>Run</c> migrates the UDF names of obligation conditions
        /// </summary>      
        public static void Run()
        {
            try
            {
                // Migrate is synchronous, so no blocking on a task is needed here.
                var manager = Current.Create<ObligationConditionUDFNameMigrator>();
                manager.Migrate();
            }
            catch (System.Exception e)
            {
                e.RaiseError();
            }
        }

        #endregion public Module
    }
}
