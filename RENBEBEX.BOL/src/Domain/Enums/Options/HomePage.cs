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
    DataEntry = 5,
    // The home pages the web app's UserProfileManager offers; stored values unknown, numbered after the existing ones.
    Main = 6,
    Tasks = 7,
    QuickView = 8,
    Reports = 9,
    LegacyDataEntry = 10
}
