/*
 * Bar chart subtypes with fixed values 0 and 1; the attribute turns off the StyleCop
 * single-class-per-file rule for this enum.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Graphing
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Must be joined to the parent class.")]
    public enum BarChartSubType
    {
        BarChart = 0,
        TimeSeries = 1,
    }
}
