/*
 * Declares overloads that reconcile an object's existing associated items with an updated list.
 * One overload matches items by an IComparable id and calls add, update and remove callbacks, of
 * which only remove is non-nullable. The other two work through an association repository for an
 * object id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;

public interface IAssociatedObjectUpdateService
{
    Task UpdateAsync<TObject, TId>(Func<TObject, TId> getId, IEnumerable<TObject> existingList,
        IEnumerable<TObject> updatedList, Func<TObject, Task>? add,
        Func<TObject, TObject, Task>? update, Func<TObject, Task> remove)
        where TId : IComparable;

    Task UpdateAsync<TItem>(IAssociationRepository<TItem> repository, int objectId, IEnumerable<TItem> newItems)
        where TItem : IComparable;

    Task UpdateAsync(IAssociationItemRepository repository, int objectId, IEnumerable<KeyValuePair<int, string>> newItems);
}
