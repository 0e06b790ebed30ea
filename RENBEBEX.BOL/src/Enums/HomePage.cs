/*
 * Start pages a user may choose, with numbering starting at Dashboard = 1.
 */
namespace RENBEBEX.BOL.Enums
{
	public enum HomePage
	{
		Dashboard = 1,
		Datasets,
		CurrentDataSet,
		Favourites,
		DataEntry
	}
}
