using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using static RENBEBEX.BOL.Services.ServiceLocator;

namespace RENBEBEX.PrinoNex.Managers.StartUp
{
    /// <summary>
    /// Class <c>CompanyCodeValidator</c> provides static methods with activating listed users with specific company code
    /// </summary>
    public sealed class CompanyCodeValidator
    {
        #region private

        private const string _systemUser = "System Check";

        private CompanyCodeValidator() { }

        #endregion private

        #region public Module

        /// <summary>
        /// Method <c>Run</c> activates listed users at specific company code
        /// </summary>      
        public static void Run()
        {
            var code = Current.Create<ICompanyCodeActivationManager>();

            code.ActivateAsync(_systemUser, string.Empty).GetAwaiter().GetResult();
        }

        #endregion public Module
    }
}
