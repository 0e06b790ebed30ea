/*
 * Base for dashboard widget controllers. A subclass passes a widget type name, which fixes the
 * folder its partial views are resolved from. The Index and Settings POSTs use only the posted
 * widget's Id to load the stored widget and its type. They check the type's minimum role, then
 * hand off to the abstract CreateWidget or the virtual CreateSettings. PartialView is overridden
 * to resolve names inside the widget folder, while ExternalView and ExternalPartialView pass names
 * to the base unchanged.
 */
namespace RENBEBEX.PrinoNex.Controllers
{
    using RENBEBEX.BOL.ClientData.Dashboards;
    using RENBEBEX.BOL.Domain.Users;
    using RENBEBEX.BOL.Interfaces;
    using RENBEBEX.PrinoNex.Controllers.Filters;
    using Microsoft.AspNetCore.Mvc;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Base Controller for Dashboard Widget Controller
    /// </summary>
    [ErrorHandler]
    public abstract class BaseWidgetController : BaseController
    {
        /// <summary>
        /// Create Widget Controller
        /// </summary>
        /// <param name="widgetType">WidgetType</param>
        /// <param name="getDashboardWidget">IGetEntity of DashboardWidget</param>
        /// <param name="getWidgetType">IGetEntity of WidgetType</param>
        /// <param name="roleChecker">IRoleChecker</param>
        public BaseWidgetController(string widgetType, IGetEntity<int, DashboardWidget> getDashboardWidget,
            IGetEntity<int, WidgetType> getWidgetType, IRoleChecker roleChecker)
        {
            // For widgetType "Chart" this gives "~/Views/Dashboard/Widgets/Chart/", which the
            // PartialView override prefixes to every view name.
            this.WidgetViewPath = "~/Views/Dashboard/Widgets/" + widgetType + "/";
            this._getDashboardWidget = getDashboardWidget;
            this._getWidgetType = getWidgetType;
            this._roleChecker = roleChecker;
        }

        /// <summary>
        /// IGetEntity of DashboardWidget
        /// </summary>
        protected readonly IGetEntity<int, DashboardWidget> _getDashboardWidget;

        /// <summary>
        /// IGetEntity of WidgetType
        /// </summary>
        protected readonly IGetEntity<int, WidgetType> _getWidgetType;

        /// <summary>
        /// IRoleChecker
        /// </summary>
        protected readonly IRoleChecker _roleChecker;

        /// <summary>
        /// Create Widget
        /// </summary>
        /// <param name="widget">DashboardWidget</param>
        /// <param name="widgetType">WidgetType</param>
        /// <returns>An ActionResult containing the Widget</returns>
        protected abstract ActionResult CreateWidget(DashboardWidget widget, WidgetType widgetType);

        /// <summary>
        /// Set only by the constructor; the PartialView override is its only reader.
        /// </summary>
        private string WidgetViewPath { get; set; }

        /// <summary>
        /// PartialViewResult
        /// </summary>
        /// <param name="viewName">ViewName</param>
        /// <param name="model">Model</param>
        /// <returns>A PartialViewResult</returns>
        public override PartialViewResult PartialView(string viewName, object model)
        {
            // A missing name throws instead of falling back to the action-named default, because
            // the name is joined onto the widget folder path.
            if (string.IsNullOrEmpty(viewName))
            {
                throw new ArgumentException("Use an explicit view name", "viewName");
            }

            // The check ignores case, so "Summary" becomes "Summary.cshtml" while "Summary.CSHTML"
            // is left as is. With the Chart folder the result is
            // "~/Views/Dashboard/Widgets/Chart/Summary.cshtml".
            if (!viewName.EndsWith(".cshtml", StringComparison.OrdinalIgnoreCase))
            {
                viewName += ".cshtml";
            }

            return base.PartialView(this.WidgetViewPath + viewName, model);
        }

        /// <summary>
        /// External ViewResult
        /// </summary>
        /// <param name="viewName">ViewName</param>
        /// <param name="model">Model</param>
        /// <returns>A ViewResult</returns>
        protected ViewResult ExternalView(string viewName, object model) =>
            base.View(viewName, model);

        /// <summary>
        /// External PartialViewResult
        /// </summary>
        /// <param name="viewName">ViewName</param>
        /// <param name="model">Model</param>
        /// <returns>A PartialViewResult</returns>
        protected PartialViewResult ExternalPartialView(string viewName, object model) =>
            base.PartialView(viewName, model);

        /// <summary>
        /// Create Widget
        /// </summary>
        /// <param name="widgetData">DashboardWidget</param>
        /// <returns>An ActionResult containing the widget</returns>
        [Route("")]
        [HttpPost]
        public ActionResult Index([FromBody] DashboardWidget widgetData)
        {
            // The principalities are used only for the role check below.
            UserPrincipalities userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

            // Only Id is read from the posted body, and the stored record is what reaches
            // CreateWidget.
            DashboardWidget widget = this._getDashboardWidget.Get(widgetData.Id);
            if (widget != null)
            {
                WidgetType widgetType = this._getWidgetType.Get(widget.WidgetTypeId);
                if (widgetType != null)
                {
                    // A null or empty MinimumRole skips the role check, so any caller reaching
                    // this action can load the widget.
                    if (!string.IsNullOrEmpty(widgetType.MinimumRole))
                    {
                        Task<bool> roleCheckerTask = this._roleChecker.CheckAsync(userPrincipalities, widgetType.MinimumRole);
                        // The action is synchronous, so it waits on the async check.
                        // GetAwaiter().GetResult() rethrows a failure from the check directly, not
                        // wrapped in an AggregateException.
                        if (!roleCheckerTask.GetAwaiter().GetResult())
                        {
                            // Forbid passes the refusal to the authentication handler's forbid
                            // response instead of building a widget.
                            return this.Forbid();
                        }
                    }

                    return this.CreateWidget(widget, widgetType);
                }
            }

            // Reached when either lookup returns null: an unknown widget Id and a widget whose
            // type is missing give the same 400 message.
            return this.StatusCode(400, "Requested Widget Data Invalid");
        }

        /// <summary>
        /// Configure Dashboard's Widget Settings
        /// </summary>
        /// <param name="widgetData">DashboardWidget</param>
        /// <returns>An ActionResult</returns>
        [Route("Settings")]
        [HttpPost]
        public ActionResult Settings([FromBody] DashboardWidget widgetData)
        {
            // Settings repeats Index's lookup and role check step for step, and only the final
            // call differs.
            UserPrincipalities userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

            DashboardWidget widget = this._getDashboardWidget.Get(widgetData.Id);
            if (widget != null)
            {
                WidgetType widgetType = this._getWidgetType.Get(widget.WidgetTypeId);
                if (widgetType != null)
                {
                    if (!string.IsNullOrEmpty(widgetType.MinimumRole))
                    {
                        Task<bool> roleCheckerTask = this._roleChecker.CheckAsync(userPrincipalities, widgetType.MinimumRole);
                        if (!roleCheckerTask.GetAwaiter().GetResult())
                        {
                            return this.Forbid();
                        }
                    }

                    // Subclasses that do not override CreateSettings reach the EmptyResult below.
                    return this.CreateSettings(widget, widgetType);
                }
            }

            return this.StatusCode(400, "Requested Widget Data Invalid");
        }

        /// <summary>
        /// Configure Dashboard Widget Settings
        /// </summary>
        /// <param name="widget">DashboardWidget</param>
        /// <param name="widgetType">WidgetType</param>
        /// <returns>An ActionResult</returns>
        protected virtual ActionResult CreateSettings(DashboardWidget widget, WidgetType widgetType)
        {
            // Returns a response with no body, so widget types without settings still answer the
            // Settings POST.
            return new EmptyResult();
        }
    }
}
