/*
 * Feeds a shared condition details partial view. It holds the condition being edited, flags for
 * which sections to show, return and delete routing, and prefilled SelectListItem lists for each
 * dropdown.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Obligations;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Obligations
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
        /// Typed as object so that any anonymous route-values object can be passed; it is used
        /// together with ReturnAction and ReturnController.
        /// </summary>
        public object ReturnRouteArguments { get; set; }

        public string DeleteRouteName { get; set; }

        /// <summary>
        /// Route values for DeleteRouteName, likewise untyped.
        /// </summary>
        public object DeleteRouteArguments { get; set; }

        public int DatabaseId { get; set; }

        public string BackNavigationPath { get; set; }

        public bool IsManager { get; set; }

        public IEnumerable<SelectListItem> Obligations { get; set; }

        public IEnumerable<SelectListItem> ConditionTypes { get; set; }

        public IEnumerable<SelectListItem> Dashboards { get; set; }

        public IEnumerable<SelectListItem> Selections { get; set; }

        public IEnumerable<SelectListItem> Hyperlinks { get; set; }

        public IEnumerable<SelectListItem> Contacts { get; set; }

        /// <summary>
        /// Choices for the compliant and significant fields arrive as ready-made select items, like
        /// the lists above.
        /// </summary>
        public IEnumerable<SelectListItem> CompliantSelectListItems { get; set; }

        public IEnumerable<SelectListItem> SignificantSelectListItems { get; set; }
    }
}
