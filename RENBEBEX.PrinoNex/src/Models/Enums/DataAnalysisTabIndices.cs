/*
 * Tab positions counted from zero in declaration order, so Summary is 0 and ActionCentre is 8.
 */
namespace RENBEBEX.PrinoNex.Models.Enums
{
    public enum DataAnalysisTabIndices
    {
        Summary,
        Tables,
        Export,
        Graph,
        Reports,
        Mapping,
        DataEntry,
        Calendar,
        ActionCentre,
    }
}
