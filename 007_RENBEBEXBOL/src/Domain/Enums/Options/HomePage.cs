namespace RENBEBEX.BOL.Domain.Enums.Options;

/// <summary>
/// None is zero, so no home page is set by default.
/// </summary>
public enum HomePage
{
    None = 0,
    Dashboard = 1,
    Datasets = 2,
    CurrentDataSet = 3,
    Favourites = 4,
    DataEntry = 5
}
