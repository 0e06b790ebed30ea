/*
 * Checks whether a proposed long name and short name for a site, sample point, variable or source
 * clash with existing records, and reports which of the two names clash. The public method runs
 * the entity's name-check stored procedures through the data layer, maps each returned row to a
 * DuplicateEntity, and passes each list to a private classifier. It then merges the two
 * classifications into one where-result. Matches with the record's own id are not treated as
 * clashes.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.BOL
{
    public class CheckNameUtility
    {
        private readonly MPCurrentDB _currentDb;
        private readonly ISettings _settings = new Settings();

        public CheckNameUtility()
        {
            // The data context is bound once, at construction, to whatever CurrentDatabaseID the
            // settings object reports.
            _currentDb = DalManager.MP5DAL(_settings.CurrentDatabaseID);
        }

        /// <summary>
        /// Reduces a list of name matches to one result, with this priority: an active conflict,
        /// then an inactive conflict, then a self match. An empty list gives cnUnused.
        /// </summary>
        private eCheckNameResult CheckForNameAndAliasList(int? id, List<DuplicateEntity> listToCheck)
        {
            eCheckNameResult result = eCheckNameResult.cnUnknown;

            if (listToCheck.Count == 0)
            {
                result = eCheckNameResult.cnUnused;
            }
            else
            {
                foreach (DuplicateEntity item in listToCheck)
                {
                    // A status ID of 0 on another record counts as an active conflict, and this
                    // result is never overwritten by later items.
                    if (item.lStatusID == 0 && item.ID != id)
                    {
                        result = eCheckNameResult.cnConflict_Active;
                    }
                    else if (item.lStatusID != 0 && item.ID != id)
                    {
                        // don't overwrite, active always has priority
                        if (result != eCheckNameResult.cnConflict_Active)
                        {
                            // Any other non-zero status on a different record is an inactive
                            // conflict.
                            result = eCheckNameResult.cnConflict_Inactive;
                        }
                    }
                    else
                    {
                        // don't overwrite, conflicts have priority
                        if (result != eCheckNameResult.cnConflict_Active && result != eCheckNameResult.cnConflict_Inactive)
                        {
                            // This branch is reached only when the item's ID equals the passed id.
                            // A conflict found earlier is kept. A conflict found later still
                            // replaces this result, because the two branches above do not check
                            // for self results. For example, the list [own alias row, other record
                            // with status 2] gives cnSelfReferential_Aliased and then
                            // cnConflict_Inactive.
                            if (item.bAlias == false)
                            {
                                result = eCheckNameResult.cnSelfReferential_Direct;
                            }
                            else
                            {
                                // When the record appears both directly and as an alias, the last
                                // such row in the list decides which self result is kept.
                                result = eCheckNameResult.cnSelfReferential_Aliased;
                            }
                        }
                    }
                }
            }



            return result;
        }

        /// <summary>
        /// Returns cnNone when neither name clashes, cnLongName or cnShortName when only one
        /// clashes, and cnBoth when both clash. extraFilterId narrows sample points by site and
        /// variables by type, and is ignored for the other entity types.
        /// </summary>
        public eCheckNameWhereResult CheckForNameAndAlias(int? id, string psLongName, string psShortName, string entityName, int? extraFilterId)
        {

            List<DuplicateEntity> lResultsLong = new List<DuplicateEntity>();
            List<DuplicateEntity> lResultsShort = new List<DuplicateEntity>();

            BOL.Enums.eCheckNameWhereResult res = Enums.eCheckNameWhereResult.cnNone;

            // entityName is compared by exact, case-sensitive equality. A value that matches none
            // of the four branches leaves both lists empty, and the result is cnNone.
            if (entityName == "SITE")
            {
                lResultsLong = ((MPEntities)_currentDb)
                    .usp_CheckName_Site(psLongName)
                    .Select(site => new DuplicateEntity()
                    {
                        ID = site.lSiteID,
                        LongName = site.sLongName,
                        ShortName = site.sShortName,
                        bAlias = site.bAlias,
                        bDeleted = site.bDeleted,
                        lStatusID = site.lStatusID
                    }).ToList();

                lResultsShort = ((MPEntities)_currentDb)
                    .usp_CheckName_Site(psShortName)
                    .Select(site => new DuplicateEntity()
                    {
                        ID = site.lSiteID,
                        LongName = site.sLongName,
                        ShortName = site.sShortName,
                        bAlias = site.bAlias,
                        bDeleted = site.bDeleted,
                        lStatusID = site.lStatusID
                    }).ToList();
            }

            if (entityName == "SAMPLEPOINT")
            {
                lResultsLong = ((MPEntities)_currentDb)
                    .usp_CheckName_SamplePoint(psLongName, filterSiteID: extraFilterId)
                    .Select(site => new DuplicateEntity()
                    {
                        ID = site.lSamplePointID,
                        LongName = site.sLongName,
                        ShortName = site.sShortName,
                        bAlias = site.bAlias,
                        bDeleted = site.bDeleted,
                        lStatusID = site.lStatusID
                    }).ToList();

                lResultsShort = ((MPEntities)_currentDb)
                    .usp_CheckName_SamplePoint(psShortName, filterSiteID: extraFilterId)
                    .Select(site => new DuplicateEntity()
                    {
                        ID = site.lSamplePointID,
                        LongName = site.sLongName,
                        ShortName = site.sShortName,
                        bAlias = site.bAlias,
                        bDeleted = site.bDeleted,
                        lStatusID = site.lStatusID
                    }).ToList();
            }


            if (entityName == "VARIABLE")
            {
                lResultsLong = ((MPEntities)_currentDb)
                    .usp_CheckName_Variable(psLongName, filterTypeId: extraFilterId)
                    .Select(site => new DuplicateEntity()
                    {
                        ID = site.lVariableID,
                        LongName = site.sLongName,
                        ShortName = site.sShortName,
                        bAlias = site.bAlias,
                        bDeleted = site.bDeleted,
                        lStatusID = site.lStatusID
                    }).ToList();

                lResultsShort = ((MPEntities)_currentDb)
                    .usp_CheckName_Variable(psShortName, filterTypeId: extraFilterId)
                    .Select(site => new DuplicateEntity()
                    {
                        ID = site.lVariableID,
                        LongName = site.sLongName,
                        ShortName = site.sShortName,
                        bAlias = site.bAlias,
                        bDeleted = site.bDeleted,
                        lStatusID = site.lStatusID
                    }).ToList();
            }

            // Only the long name is checked for sources, and the single name column fills both
            // LongName and ShortName. lResultsShort stays empty, so its classification is cnUnused
            // and a source can never report a short-name or both-name clash.
            if (entityName == "SOURCE")
            {
                lResultsLong = ((MPEntities)_currentDb)
                    .usp_CheckName_Source(psLongName)
                    .Select(site => new DuplicateEntity()
                    {
                        ID = site.lSourceID,
                        LongName = site.sName,
                        ShortName = site.sName,
                        bAlias = site.bAlias,
                        bDeleted = site.bDeleted,
                        lStatusID = site.lStatusID
                    }).ToList();
            }



            // work out where duplicates were found and whether they conflict with other records
            eCheckNameResult lResultLong = CheckForNameAndAliasList(id, lResultsLong);
            eCheckNameResult lResultShort = CheckForNameAndAliasList(id, lResultsShort);

            // Only conflict results count here. Unused and self-referential results leave res as
            // cnNone.
            if (lResultLong != eCheckNameResult.cnUnused && lResultLong != eCheckNameResult.cnSelfReferential_Direct && lResultLong != eCheckNameResult.cnSelfReferential_Aliased)
            {
                res = eCheckNameWhereResult.cnLongName;
            }

            // These checks depend on the long-name step above having already run, because cnBoth
            // needs res to be cnLongName at this point.
            if (lResultShort != eCheckNameResult.cnUnused && lResultShort != eCheckNameResult.cnSelfReferential_Direct && lResultShort != eCheckNameResult.cnSelfReferential_Aliased && res == eCheckNameWhereResult.cnLongName)
            {
                res = eCheckNameWhereResult.cnBoth;
            }
            else if (lResultShort != eCheckNameResult.cnUnused && lResultShort != eCheckNameResult.cnSelfReferential_Direct && lResultShort != eCheckNameResult.cnSelfReferential_Aliased && res == eCheckNameWhereResult.cnNone)
            {
                res = eCheckNameWhereResult.cnShortName;
            }

            return res;
        }
    }

}
