using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Services.AssociatedObjects
{
    /// <summary>
    /// Syncs a stored list of linked records with a new list by key, calling add, update and remove
    /// callbacks.
    /// </summary>
    public class AssociatedObjectUpdateService : IAssociatedObjectUpdateService
    {
        #region Public Methods

        // The usage of this method is if the items to be added/updated/removed are own database objects and not value types.

        public async Task UpdateAsync<TObject, TId>(
            Func<TObject, TId> getId,
            IEnumerable<TObject> existingList,
            IEnumerable<TObject> updatedList,
            Func<TObject, Task> add,
            Func<TObject, TObject, Task> update,
            Func<TObject, Task> remove)
            where TId : IComparable
        {
            // Get a list of ids so we can work out what needs updating.
            var existingIds = existingList.Select(x => getId(x)).ToList();
            // Ids are compared with Equals; duplicate ids in either list repeat the callback on
            // the first matching item.
            var updatedIds = updatedList.Select(x => getId(x)).ToList();

            // Anything in the updated list that isn't in the current list, add it
            foreach (var newId in updatedIds.Where(x => !existingIds.Contains(x)))
            {
                // Items are looked up again by id from the source sequences, which therefore are
                // enumerated repeatedly and should not be one-shot.
                var item = updatedList.FirstOrDefault(x => getId(x).Equals(newId));
                await add(item).ConfigureAwait(false);
            }

            // Anything in both lists, perform an update
            foreach (var updateId in updatedIds.Where(x => existingIds.Contains(x)))
            {
                var item = updatedList.FirstOrDefault(x => getId(x).Equals(updateId));
                var existingItem = existingList.FirstOrDefault(x => getId(x).Equals(updateId));
                await update(item, existingItem).ConfigureAwait(false);
            }

            // Anything that exists in the current list but hasn't appeared in the new model needs to be removed
            foreach (var removedId in existingIds.Where(x => !updatedIds.Contains(x)))
            {
                var item = existingList.FirstOrDefault(x => getId(x).Equals(removedId));
                await remove(item).ConfigureAwait(false);
            }
        }

        // The usage of this method is if the items to be added/updated/removed are value types.
        public async Task UpdateAsync<TItem>(
            IAssociationRepository<TItem> repository,
            int objectId,
            IEnumerable<TItem> newItems)
            where TItem : IComparable
        {
            // Get existing list of items in the database
            var existingItems = await repository.GetForAsync(objectId).ConfigureAwait(false);

            // For plain values the item is its own key, so there is nothing to update and matching
            // values are left as they are.
            await UpdateAsync(
                item => item,
                existingItems,
                newItems,
                item => repository.AddAsync(objectId, item),
                (updated, existing) => Task.CompletedTask,
                item => repository.RemoveAsync(objectId, item))
                .ConfigureAwait(false);
        }

        // The usage of this method is if the items to be added/updated/removed are value types with an id as a key e.g. KeyValuePair

        public async Task UpdateAsync(
            IAssociationItemRepository repository,
            int objectId,
            IEnumerable<KeyValuePair<int, string>> newItems)
        {
            // Get existing list of items in the database
            var existingItems = await repository.GetForAsync(objectId).ConfigureAwait(false);

            // Keyed by Key, so a changed string with the same Key becomes an update rather than a
            // remove and add.
            await UpdateAsync(
                item => item.Key,
                existingItems,
                newItems,
                item => repository.AddAsync(objectId, item),
                (updated, existing) => repository.UpdateAsync(objectId, updated),
                item => repository.RemoveAsync(objectId, item))
                .ConfigureAwait(false);
        }
        #endregion
    }
}
