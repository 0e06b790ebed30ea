/*
 * Declares a synchronous lookup that returns one TEntity for a key of type TKey.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IGetEntity<TKey, TEntity>
    {
        TEntity Get(TKey id);
    }
}
