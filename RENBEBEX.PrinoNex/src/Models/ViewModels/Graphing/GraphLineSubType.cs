/*
 * Line graph subtypes with fixed values 0 to 3.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Graphing
{
    public enum GraphLineSubType
    {
        AllVariables = 0,
        SingleGraph = 1,
        MultipleSamplePoints = 2,
        Advanced = 3,
    }
}
