/*
 * Write contract for one entity type; Add returns an int, and Update takes a user Guid.
 */
using System;

namespace RENBEBEX.BOL.Interfaces
{
	public interface ISaveEntity<TEntity>
	{
		int Add(TEntity newItem);
		void Delete(TEntity item);
		void Update(TEntity item, Guid userId);
	}
}
