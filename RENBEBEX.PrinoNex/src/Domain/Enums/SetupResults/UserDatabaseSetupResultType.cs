/*
 * Reports whether user database setup succeeded, found no databases, or changed database.
 */
namespace RENBEBEX.PrinoNex.Domain.Enums.SetupResults
{
	public enum UserDatabaseSetupResultType
	{
        SetupSuccessful,
        NoDatabases,
        DatabaseChanged
	}
}
