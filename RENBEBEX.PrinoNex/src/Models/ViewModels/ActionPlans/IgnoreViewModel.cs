/*
 * Carries a list of 64-bit ids that starts empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels.ActionPlans
{
    public class IgnoreViewModel
    {
        public List<Int64> ids { get; set; } = new List<Int64>();
    }
}
