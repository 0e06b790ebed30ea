/*
 * Carries graphing page data: a dashboard feature flag, the database id, the selection details and
 * the user.
 */
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Graphing
{
    public class GraphingViewModel
    {
        /// <summary>
        /// Get-only and created empty, so callers add threshold rules to this list rather than
        /// replacing it.
        /// </summary>
        public ICollection<SelectListItem> ThresholdRules { get; } = new List<SelectListItem>();

        public bool HasDashboardFeature { get; set; }
        public int DatabaseId { get; set; }
        public SelectionDetails SelectionDetails { get; set; }
        public GatewayUser User { get; set; }
    }
}
