/*
 * Carries only a database id, which identifies the current database.
 */
namespace RENBEBEX.BOL.Domain.Users
{
    public class CurrentDatabase
    {
        public int Id { get; set; }
    }
}
