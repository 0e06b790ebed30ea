/*
 * Advanced graph subtypes with fixed values 0 to 2.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Graphing
{
    public enum GraphAdvancedSubType
    {
        Single = 0,
        SamplePoint = 1,
        Variable = 2,
    }
}
