/*
 * Start registers Ninject's web HTTP module dynamically, so no web.config entry is needed for it.
 */
namespace RENBEBEX.PrinoNex.App_Start
{
    using Microsoft.Web.Infrastructure.DynamicModuleHelper;

    using Ninject.Web;

    using WebActivatorEx;

    public static class NinjectWeb
    {
        public static void Start()
        {
            DynamicModuleUtility.RegisterModule(typeof(NinjectHttpModule));
        }
    }
}
