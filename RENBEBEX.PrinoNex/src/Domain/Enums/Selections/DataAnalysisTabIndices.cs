namespace RENBEBEX.PrinoNex.Domain.Enums.Selections
{
    /// <summary>
    /// This class map data anlaysis.cshtml tab indices
    /// </summary>
    public enum DataAnalysisTabIndices
    {
        /// <summary>
        /// Values match the tab order in the data analysis view, so reordering tabs means
        /// renumbering here.
        /// </summary>
        Summary = 0,
        Tables = 1,
        Export = 2,
        Graph = 3,
        Reports = 4,
        Mapping = 5,
        DataEntry = 6,
        Calendar = 7,
        ActionCentre = 8
    }
}
