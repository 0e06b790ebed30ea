/*
 * Reads and writes display-name translations for core objects, mapping the globalisation table and
 * procedures of the MP5DB context to CoreObject and TranslationItem models.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Models;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class CoreObjectRepository : baseMP5DBRepository, ICoreObjectRepository
    {
        public IEnumerable<CoreObject> GetAll()
        {
            // ToList makes the query run here rather than when the caller enumerates the result.
            return MP5DB.tblWeb_Globalisation_Objects.Select(
                    c => new CoreObject
                    {
                        Id = c.lObjectID,
                        Name = c.sObject,
                        Show = c.bShowObjects
                    })
                .ToList();
        }

        public IEnumerable<TranslationItem> ListDisplayNames(int objectTypeId, int? languageId)
        {
            // languageId may be null and is passed through unchanged; each row's numeric id
            // becomes the string key, formatted with the invariant culture so the key does not
            // depend on the current culture.
            return MP5DB.sproc_WEB_Globalisation_DisplayNames(objectTypeId, languageId).Select(i => new TranslationItem
            {
                defaultValue = i.sDefaultName,
                displayValue = i.sDisplayName,
                key = i.id.ToString(CultureInfo.InvariantCulture),
                additionalData = i.sVarUnitA
            }).ToList();
        }

        public void SaveDisplayName(int coreObjectId, int nameId, int languageId, string displayName)
        {
            MP5DB.sproc_WEB_Globalisation_SaveDisplayName(coreObjectId, nameId, languageId, displayName);
        }
    }
}
