/*
 * Reads core objects and their display names per language, and saves a display name keyed by
 * object, name and language ids.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.DAL;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces
{
    public interface ICoreObjectRepository
    {
        IEnumerable<CoreObject> GetAll();

        IEnumerable<TranslationItem> ListDisplayNames(int objectTypeId, int? languageId);

        void SaveDisplayName(int coreObjectId, int nameId, int languageId, string displayName);
    }
}
