/*
 * Supplies the Administration area's name and route prefix as constants. AreaName returns the same
 * text as AdministrationAreaName.
 */
namespace RENBEBEX.PrinoNex.Areas.Administration
{
    public static class AdministrationAreaRegistration
    {
        public const string AdministrationAreaName = "Administration";
        /// <summary>
        /// This text is the same as the route template on AdministrationController.
        /// </summary>
        public const string AdministrationAreaPrefix = "AppAdministration";
        public static string AreaName
        {
            get
            {
                return AdministrationAreaName;
            }
            
        }
    }
}
