/*
 * Reads the Entity Framework key of an entity that a DbContext tracks, given either the entity
 * itself or its DbEntityEntry.
 */
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace RENBEBEX.DAL {
    public static class EntityHelper {
        public static EntityKey GetEntityKey<T>(this DbContext context, T entity) where T : class {
            ObjectContext objectContext = ((IObjectContextAdapter)context).ObjectContext;
            ObjectStateEntry objectStateEntry;
            // Returns null for a null entity and for one the state manager holds no entry for.
            if (entity != null && objectContext.ObjectStateManager.TryGetObjectStateEntry(entity, out objectStateEntry)) {
                return objectStateEntry.EntityKey;
            } else {
                return null;
            }
        }

        public static EntityKey GetEntityKey<T>(this DbContext context, DbEntityEntry<T> dbEntityEntry) where T : class {
            if (dbEntityEntry != null) {
                // Unwraps the tracked entity and defers to the entity overload.
                return GetEntityKey(context, dbEntityEntry.Entity);
            } else {
                return null;
            }
        }
    }
}
