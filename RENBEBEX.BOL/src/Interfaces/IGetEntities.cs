/*
 * Generic read contracts: list by key, list all, list by key and an int id, or fetch a single
 * entity by key.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces
{
	public interface IGetEntities<TKey, TEntity>
	{
		IEnumerable<TEntity> GetList(TKey key);
	}

	public interface IGetEntities<TEntity>
	{
		IEnumerable<TEntity> GetList();
	}

	public interface IGetEntitiesWithParameters<TKey, TEntity>
	{
		IEnumerable<TEntity> GetList(TKey key, int id);
	}

	public interface IGetEntity<TKey, TEntity>
	{
		TEntity Get(TKey id);
	}
}
