/*
 * Graph input types in which Combo, having no explicit value, follows WindRose = 3 and so becomes
 * 4; the attribute turns off a StyleCop rule.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Graphing
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Must be joined to the parent class.")]
    public enum GraphInputType
    {
        Line = 0,
        Bar = 1,
        Pie = 2,
        WindRose = 3,
        Combo,
    }
}
