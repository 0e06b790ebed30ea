using RENBEBEX.BOL.Services;
using System.Web.Http.Controllers;
using System.Web.Http.ModelBinding;

namespace RENBEBEX.PrinoNex.Controllers.ModelBinders
{
    /// <summary>
    /// Inject Ninject dependencies into web api controllers.
    /// </summary>
    public class NinjectModelBinder<T> : IModelBinder
    {
        /// <summary>
        /// Ignores the request data; the model is always a fresh instance of T from the service
        /// locator, and binding fails only when that returns null.
        /// </summary>
        public bool BindModel(HttpActionContext actionContext, ModelBindingContext bindingContext)
        {
            // We don't need to use the Microsoft dependency resolver, the service locator creates the model
            var model = ServiceLocator.Current.Create<T>();
            bindingContext.Model = model;
            return model != null;
        }
    }
}
