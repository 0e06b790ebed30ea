/*
 * Reads and writes globalisation data through the MP5DB context. It lists every globalisation
 * object as a CoreObject, lists one object's display names for an optional language as
 * TranslationItems, and saves a single display name through a stored procedure. Both list methods
 * run their query with ToList before returning.
 */
using System.Globalization;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Translations;

namespace RENBEBEX.DAL.Repositories.Translations
{
    public class LegacyCoreObjectRepository : baseMP5DBRepository, ILegacyCoreObjectRepository
    {
        public IEnumerable<CoreObject> GetAll()
        {
            return (from c in MP5DB.tblWeb_Globalisation_Objects
                                   select new CoreObject()
                                   {
                                       Id = c.lGlobalisationObjectID,
                                       Name = c.sObject,
                                       Show = c.bShowObjects
                                   }).ToList();
        }
        /// <summary>
        /// A null languageId is passed to the stored procedure unchanged.
        /// </summary>
        public IEnumerable<TranslationItem> ListDisplayNames(int globalisationObjectID, int? languageId)
        {
            return MP5DB.sproc_WEB_Globalisation_DisplayNames(globalisationObjectID, languageId).Select(i =>
                new TranslationItem()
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
            return;
        }
                
    }
}
