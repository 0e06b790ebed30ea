/*
 * Declares a migration that takes no arguments and one scoped to a single database id.
 */
namespace RENBEBEX.PrinoNex.Interfaces.Managers.Obligations;

public interface IObligationConditionUDFNameMigrator
{
    void Migrate();
    void MigrateDatabase(int databaseId);
}
