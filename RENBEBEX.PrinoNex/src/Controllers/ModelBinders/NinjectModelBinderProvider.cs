using System;
using System.Web.Http;
using System.Web.Http.ModelBinding;

namespace RENBEBEX.PrinoNex.Controllers.ModelBinders
{
    /// <summary>
    /// Add model binding to Ninject on web api controllers. Will allowed ninject to handle object construction.
    /// </summary>
    public class NinjectModelBinderProvider<T> : ModelBinderProvider
    {
        /// <summary>
        /// Ignores modelType and always returns a binder for T.
        /// </summary>
        public override IModelBinder GetBinder(System.Web.Http.HttpConfiguration configuration, System.Type modelType)
        {
            return new NinjectModelBinder<T>();
        }
    }
}
