/*
 * Backs a condition details partial: the condition and its hyperlinks, the submit button text, and
 * flags that show or hide obligations, condition types and delete. Return and delete targets are
 * given as action, controller or route names with route argument objects, and the remaining select
 * lists feed the form's drop-downs.
 */
using System.Collections.Generic;

using Microsoft.AspNetCore.Mvc.Rendering;
using RENBEBEX.BOL.Domain.Obligations;

namespace RENBEBEX.PrinoNex.Models.ViewModels.ObligationConditions
{
    public class ConditionDetailsPartialViewModel
    {
        public ObligationCondition Condition { get; set; }
        public IEnumerable<string> AssociatedHyperlinks { get; set; }
        public string SubmitButtonText { get; set; }
        public bool ShowObligations { get; set; }
        public bool ShowConditionTypes { get; set; }
        public bool ShowDelete { get; set; }
        public string ReturnAction { get; set; }
        public string ReturnController { get; set; }
        /// <summary>
        /// Typed as object, so any route-values object can be stored here and passed on.
        /// </summary>
        public object ReturnRouteArguments { get; set; }
        public string DeleteRouteName { get; set; }
        public object DeleteRouteArguments { get; set; }
        public int DatabaseId { get; set; }
        public string BackNavigationPath { get; set; }
        public bool IsManager { get; set; }
        // dropdowns
        public IEnumerable<SelectListItem> Obligations { get; set; }
        public IEnumerable<SelectListItem> ConditionTypes { get; set; }
        public IEnumerable<SelectListItem> Dashboards { get; set; }
        public IEnumerable<SelectListItem> Selections { get; set; }
        public IEnumerable<SelectListItem> Hyperlinks { get; set; }
        public IEnumerable<SelectListItem> Contacts { get; set; }
        public IEnumerable<SelectListItem> CompliantSelectListItems { get; set; }
        public IEnumerable<SelectListItem> SignificantSelectListItems { get; set; }
    }
}
