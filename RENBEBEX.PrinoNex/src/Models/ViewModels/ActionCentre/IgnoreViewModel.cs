/*
 * Carries a list of long ids, which starts empty rather than null.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels.ActionCentre;

public class IgnoreViewModel
{
    public List<long> ids { get; set; } = new List<long>();
}
