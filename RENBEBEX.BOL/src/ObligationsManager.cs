/*
 * Reads and writes obligations, their conditions, condition types, issuing authorities, attached
 * files, and the links from conditions to compliance grids, monitoring schedules and scheduled
 * tasks. Everything goes through one database context, chosen when the manager is built. Many list
 * reads call stored procedures and project each row into a business object. Most single-record
 * lookups, the existence checks and all writes use entity sets directly. Obligation and condition
 * saves insert when the id is zero and otherwise require exactly one existing row, which SaveToDAL
 * fills before SaveChanges commits it; link saves instead look the row up by its key columns and
 * insert when nothing matches. Deleting or archiving a condition or link keeps the row, sets a
 * status and reuses these save paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.ClientData.Obligations;
using RENBEBEX.DAL;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.ClientData;
using DocumentFormat.OpenXml.Math;

namespace RENBEBEX.BOL
{
    public sealed class ObligationsManager
    {

        /// <summary>
        /// The one context every method reads and commits through. Since an instance holds a single
        /// context, rows loaded or changed by one method stay tracked for later calls on the same
        /// manager, and each SaveChanges commits whatever is pending at that moment.
        /// </summary>
        private readonly MPCurrentDB _mp5Db;
        /// <summary>
        /// Targets whatever database Settings reports when the manager is built. The field is
        /// readonly and set only here, so a later change to that setting doesn't move an existing
        /// manager to another database.
        /// </summary>
        public ObligationsManager() 
        {
            ISettings settings = new Settings();
            _mp5Db = DalManager.MP5DAL(settings.CurrentDatabaseID); 
        }
        /// <summary>
        /// Takes an explicit database id instead of the one in Settings, so callers can work
        /// against a database other than the current one.
        /// </summary>
        public ObligationsManager(int databaseId)
        {
            _mp5Db = DalManager.MP5DAL(databaseId);
        }


        // Get Sub set of Obligations (by Database ID)
        public List<Obligation> GetObligations(bool showDeleted = false)
        {
            // Each procedure row becomes an Obligation. The numeric status id is cast to eStatus
            // without any check, so a number the enum doesn't define is kept as an unnamed value.
            // showDeleted goes straight to the procedure.
            IEnumerable<Obligation> listOfObligations = from p in _mp5Db.sproc_Obligations_List(showDeleted)
                                                        select new Obligation
                                                        {
                                                            ID = p.lObligationID,
                                                            dtIssue = p.dtObligationIssue,
                                                            dtReview = p.dtObligationReview,
                                                            lIssuingBodyID = p.lIssuingBodyID, 
                                                            eStatus = (eStatus)p.lStatusID,
                                                            lTypeID = p.lObligationTypeID,
                                                            sComment = p.sObligationComment,
                                                            sName = p.sObligationName,
                                                            sReference = p.sObligationReference,
                                                            sObligationTypeName = p.sObligationTypeName,
                                                            sIssuingAuthorityName = p.sIssuingAuthorityName
                                                        };

            // ToList runs the procedure once, so callers can enumerate the result repeatedly
            // without another database call.
            return listOfObligations.ToList();
        }

        public Obligation GetObligation(long obligationId)
        {
            // Always asks the procedure for deleted rows too, so an obligation is found by id
            // whatever its status; the id filter is then applied to what the procedure returns.
            IEnumerable<Obligation> listOfObligations = from p in _mp5Db.sproc_Obligations_List(true)
                                                        where p.lObligationID==obligationId
                                                        select new Obligation
                                                        {
                                                            ID = p.lObligationID,
                                                            dtIssue = p.dtObligationIssue,
                                                            dtReview = p.dtObligationReview,
                                                            lIssuingBodyID = p.lIssuingBodyID, 
                                                            eStatus = (eStatus)p.lStatusID,
                                                            lTypeID = p.lObligationTypeID,
                                                            sComment = p.sObligationComment,
                                                            sName = p.sObligationName,
                                                            sReference = p.sObligationReference,
                                                            sObligationTypeName = p.sObligationTypeName,
                                                            sIssuingAuthorityName = p.sIssuingAuthorityName
                                                        };

            // SingleOrDefault gives null when no row has the id, and throws
            // InvalidOperationException if the procedure returns that id more than once.
            return listOfObligations.SingleOrDefault();
        }

        // Get Sub set of Obligation Condition Types
        public List<ObligationConditionTypeShort> GetObligationConditionTypes(bool showDeleted = false)
        {
            // Each procedure row is handed whole to the ObligationConditionTypeShort constructor,
            // rather than mapped field by field as in the other list reads.
            var result = from p in _mp5Db.sproc_Obligation_Condition_Type_List(showDeleted) select new ObligationConditionTypeShort(p);
                
            return result.ToList();
        }

        // Get Obligation Pictures
        public List<tblObligation_Picture> GetObligationPictureList(long obligationId)
        {
            // Returns the raw junction rows for the obligation, not the pictures themselves;
            // GetObligationFiles below resolves these to file details.
            List<tblObligation_Picture> listOfPictures =
                _mp5Db.tblObligation_Picture.Where(op => op.lObligationId == obligationId).ToList();
            return listOfPictures;
        }
        public List<ObligationHyperlink> GetObligationFiles(int obligationId)
        {
            // First query: the picture ids linked to the obligation, loaded into memory so the
            // next query can match against them.
            var listOfPicturesId = _mp5Db.tblObligation_Picture
                .Where(x => x.lObligationId == obligationId).Select(y => y.lPictureId).ToList();
            // Second query: only pictures whose id is in that list and whose bDeleted is 0, so a
            // link to a deleted picture is dropped. With no linked pictures, Contains matches
            // nothing and an empty list is returned.
            List<ObligationHyperlink> obligationFilesList = _mp5Db.tblPictures.Where(x => listOfPicturesId.Contains(x.lPictureID) && x.bDeleted == 0)
                .Select(p => new ObligationHyperlink
                {
                    PictureId = p.lPictureID,
                    HyperLink_FileName =p.sFileName,
                    HyperLink_FileDisplay = p.sFileDisplay,
                    HyperLink_Description = p.sDescription,
                    HyperLink_EmbeddedFileID = p.lEmbeddedFileID
                }).ToList();

            return obligationFilesList;
        }

        public ObligationConditionTypeShort GetObligationConditionType(int conditionId)
        {
            // Reads the type table directly, so no deleted filter applies here, unlike the list
            // read; the stored status is cast to int for the short object's field.
            var result = _mp5Db.tblObligation_Condition_Type.Where(x => x.lObligationConditionTypeID == conditionId)
                .Select(x => new ObligationConditionTypeShort()
                {
                    lObligationConditionTypeID = x.lObligationConditionTypeID,
                    sObligationConditionTypeName = x.sObligationConditionTypeName,
                    bDeleted = x.bDeleted,
                    lStatusID = (int)x.lStatusID,
                    lUpdateUserID = x.lUpdateUserID
                });
            // FirstOrDefault yields null when no type has this id.
            return result.FirstOrDefault();
        }

        // Get Sub set of Obligation Issuing Authorities
        public List<ObligationIssuingAuthority> GetObligationIssuingAuthorities(bool showDeleted = false)
        {
            // Only the id and name of each authority are mapped from the procedure rows.
            IEnumerable<ObligationIssuingAuthority> listOfIssuingAuthorities = from p in _mp5Db.sproc_Obligation_IssueAuthority_List(showDeleted)
                                       select new ObligationIssuingAuthority
                                       {
                                           ID = p.lObligationAuthorityID,
                                           sName = p.sIssuingAuthorityName
                                       };

            return listOfIssuingAuthorities.ToList();
        }

        // Get Sub set of Obligation Conditions
        public List<ObligationCondition> GetObligationConditions(int obligationId, bool showDeleted = false)
        {
            // Maps the condition and all fifteen UDF fields from the procedure rows. lObligationID
            // is not set here, unlike in GetObligationCondition.
            IEnumerable<ObligationCondition> listOfConditions = from p in _mp5Db.sproc_Obligation_Conditions_List(obligationId, showDeleted)
                                       select new ObligationCondition
                                       {
                                           ID = p.lConditionID,
                                           sName = p.sConditionName,
                                           sComment = p.sConditionComment,
                                           eStatus = (eStatus)p.lStatusID,
                                           lObligationConditionTypeID = p.lObligationConditionTypeID,
                                           ConditionStatus = p.iConditionStatus,
                                           ResponsibleUser = p.lResponsibleUserID,
                                           SelectionID = p.lSelectionID,
                                           DashboardId = p.lDashboardID,
                                           UDF1 = p.UDF1,
                                           UDF2 = p.UDF2,
                                           UDF3 = p.UDF3,
                                           UDF4 = p.UDF4,
                                           UDF5 = p.UDF5,
                                           S1UDF1 = p.S1UDF1,
                                           S1UDF2 = p.S1UDF2,
                                           S1UDF3 = p.S1UDF3,
                                           S1UDF4 = p.S1UDF4,
                                           S1UDF5 = p.S1UDF5,
                                           S2UDF1 = p.S2UDF1,
                                           S2UDF2 = p.S2UDF2,
                                           S2UDF3 = p.S2UDF3,
                                           S2UDF4 = p.S2UDF4,
                                           S2UDF5 = p.S2UDF5,
                                       };

            return listOfConditions.ToList();
        }

        // Get Sub set of Obligation Conditions by Condition Type
        public List<ObligationCondition> GetObligationConditionsByType(int obligationConditionTypeId, bool bShowDeleted = false)
        {
            // The procedure already receives the type id, and the where clause keeps only rows
            // whose type matches it again. Unlike GetObligationConditions, this read also fills
            // sObligationName.
            IEnumerable<ObligationCondition> listOfConditions = from p in _mp5Db.sproc_Obligation_ConditionsByType_List(obligationConditionTypeId, bShowDeleted)
                                                                where p.lObligationConditionTypeID == obligationConditionTypeId
                                                                select new ObligationCondition
                                                                {
                                                                    ID = p.lConditionID,
                                                                    sName = p.sConditionName,
                                                                    sObligationName = p.sObligationName,
                                                                    sComment = p.sConditionComment,
                                                                    eStatus = (eStatus)p.lStatusID,
                                                                    lObligationConditionTypeID = p.lObligationConditionTypeID,
                                                                    ConditionStatus = p.iConditionStatus,
                                                                    ResponsibleUser = p.lResponsibleUserID,
                                                                    SelectionID = p.lSelectionID,
                                                                    DashboardId = p.lDashboardID,
                                                                    UDF1 = p.UDF1,
                                                                    UDF2 = p.UDF2,
                                                                    UDF3 = p.UDF3,
                                                                    UDF4 = p.UDF4,
                                                                    UDF5 = p.UDF5,
                                                                    S1UDF1 = p.S1UDF1,
                                                                    S1UDF2 = p.S1UDF2,
                                                                    S1UDF3 = p.S1UDF3,
                                                                    S1UDF4 = p.S1UDF4,
                                                                    S1UDF5 = p.S1UDF5,
                                                                    S2UDF1 = p.S2UDF1,
                                                                    S2UDF2 = p.S2UDF2,
                                                                    S2UDF3 = p.S2UDF3,
                                                                    S2UDF4 = p.S2UDF4,
                                                                    S2UDF5 = p.S2UDF5,
                                                                };

            return listOfConditions.ToList();
        }

        // Get Sub set of Obligation Condition by ID
        public ObligationCondition GetObligationCondition(int conditionId)
        {
            // Reads the condition table directly and also fills lObligationID.
            // DeleteObligationCondition and ArchiveObligationCondition load their condition
            // through this method.
            IQueryable<ObligationCondition> listOfConditions = _mp5Db.tblObligation_Condition
                .Where(x => x.lConditionID == conditionId).Select(x => new ObligationCondition
                    {
                        ID = x.lConditionID,
                        sName = x.sConditionName,
                        sComment = x.sConditionComment,
                        eStatus = (eStatus) x.lStatusID,
                        lObligationConditionTypeID = x.lObligationConditionTypeID,
                        ConditionStatus = x.iConditionStatus,
                        ResponsibleUser = x.lResponsibleUserID,
                        SelectionID = x.lSelectionID,
                        DashboardId = x.lDashboardID,
                        UDF1 = x.UDF1,
                        UDF2 = x.UDF2,
                        UDF3 = x.UDF3,
                        UDF4 = x.UDF4,
                        UDF5 = x.UDF5,
                        S1UDF1 = x.S1UDF1,
                        S1UDF2 = x.S1UDF2,
                        S1UDF3 = x.S1UDF3,
                        S1UDF4 = x.S1UDF4,
                        S1UDF5 = x.S1UDF5,
                        S2UDF1 = x.S2UDF1,
                        S2UDF2 = x.S2UDF2,
                        S2UDF3 = x.S2UDF3,
                        S2UDF4 = x.S2UDF4,
                        S2UDF5 = x.S2UDF5,
                        lObligationID = x.lObligationID
                    });
            // FirstOrDefault yields null for an unknown condition id.
            return listOfConditions.FirstOrDefault();
        }

        public bool AreConditionsLinked(int obligationConditionTypeId)
        {
            // Has no bDeleted filter, so deleted conditions still count as linked. The matching
            // rows are loaded into memory and then counted.
            var conditions = _mp5Db.tblObligation_Condition.Where(x => x.lObligationConditionTypeID == obligationConditionTypeId).ToList();
            var value = conditions.Count > 0;
            return value;
        }

        public bool ArePoliciesLinked(int obligationConditionTypeId)
        {
            // Checks the condition type row itself, not its conditions: the result is true only
            // when that type row has a non-null lBusinessAreaID.
            var relatedPolicies = _mp5Db.tblObligation_Condition_Type.Where(x => x.lObligationConditionTypeID == obligationConditionTypeId && x.lBusinessAreaID != null).ToList();
            var value = relatedPolicies.Count > 0;
            return value;
        }

        public bool DeleteObligationConditionLink(int mp5UserId, int conditionId, int objectId, ObligationConditionType obligationConditionType)
        {
            // Gets the condition's links through the procedure, called with false as its second
            // argument. Every returned link carries this conditionId, so the condition test in the
            // filter below always holds.
            var linkList = GetObligationConditionLinks(conditionId);
            if (linkList != null)
            {
                // Keeps the links whose object id and link type both match; for example, with
                // objectId 12 and type ScheduledTask, only that task's links are marked.
                IEnumerable<ObligationConditionLink> list = linkList.Where(item => item.lConditionID == conditionId && item.lObjectID == objectId && item.Type == obligationConditionType);
                foreach (var link in list)
                {
                    link.eStatus = eStatus.Deleted;
                    // Each link goes through the type dispatcher and is committed by its own
                    // SaveChanges. A false return partway through therefore leaves earlier links
                    // already saved as deleted.
                    if (!SaveObligationConditionLink(mp5UserId, link))
                        return false;
                }
                // Also reached when no link matched and the loop never ran, so true does not mean
                // that anything changed.
                return true;
            }
            return false;
        }

        public bool DeleteObligationCondition(int mp55UserId, int conditionId)
        {
            // conditionId must name an existing condition, because the status is set on the object
            // this lookup returns.
            var oblCondition = GetObligationCondition(conditionId);
            oblCondition.eStatus = eStatus.Deleted;
            // The loaded condition carries its id, so SaveObligationCondition takes its update
            // path. The row stays in the table and only its status becomes Deleted.
            SaveObligationCondition(mp55UserId, oblCondition);
            return true;
        }
        public void RemoveAllObligationFiles(int obligationId)
        {
            // Targets only the junction rows tying pictures to this obligation; the picture rows
            // in tblPictures are left in place.
            var obligationFilesList = _mp5Db.tblObligation_Picture.Where(x => x.lObligationId == obligationId);
            foreach (var picture in obligationFilesList)
            {
                _mp5Db.tblObligation_Picture.Remove(picture);
            }
            // All the removals are committed together by this single SaveChanges; when the
            // obligation has no files there is nothing to commit.
            _mp5Db.SaveChanges();
        }

        public bool ArchiveObligationCondition(int mp5UserId, int conditionId)
        {
            // Same path as DeleteObligationCondition, with Archived as the status, so the same
            // need for an existing condition id applies.
            var oblCondition = GetObligationCondition(conditionId);
            oblCondition.eStatus = eStatus.Archived;
            SaveObligationCondition(mp5UserId, oblCondition);
            return true;
        }

        public List<ObligationCondition> GetAllConditionsRelatedToObligation(long obligationId)
        {
            // Excludes conditions whose bDeleted is true and fills only ID and sName, so other
            // fields of the returned objects keep their defaults.
            var obligationConditions = _mp5Db.tblObligation_Condition.Where(x => x.bDeleted == false && x.lObligationID == obligationId)
                .Select(x => new ObligationCondition
                {
                    ID = x.lConditionID,
                    sName = x.sConditionName
                });
            var list = obligationConditions.ToList();
            return list;
        }

        // Get Sub set of Obligation Condition Links by Condition ID
        public List<ObligationConditionLink> GetObligationConditionLinks(int conditionId)
        {
            // lConditionID is taken from the argument rather than the procedure row. The save
            // methods use it, together with lObjectID, to find the link row again.
            IEnumerable<ObligationConditionLink> listOfConditionLinks = from p in _mp5Db.sproc_Obligation_Condition_ListLinks(conditionId, false)
                                                                        select new ObligationConditionLink
                                                                        {
                                                                            lObjectID = p.ObjectID,
                                                                            eStatus = (eStatus)p.lStatusID,
                                                                            lSubID = p.SubID,
                                                                            Type = (ObligationConditionType)p.lTypeID,
                                                                            lConditionID = conditionId,
                                                                            sName = p.sName,
                                                                            sSubType = p.sSubType,
                                                                        };

            return listOfConditionLinks.ToList();
        }

        public bool AreIssuingBodiesLinked(int conditionId)
        {
            // The id is compared with lIssuingBodyID. The result is true when any obligation not
            // flagged deleted refers to that issuing body.
            var conditions = _mp5Db.tblObligations.Where(x => x.lIssuingBodyID == conditionId && x.bDeleted == false).ToList(); 
            var value = conditions.Count > 0;
            return value;
        }

        public bool AreObligationTypesLinked(int conditionId)
        {
            // The id is compared with lObligationTypeID. The result is true when any obligation
            // not flagged deleted uses that type.
            var conditions = _mp5Db.tblObligations.Where(x => x.lObligationTypeID == conditionId && x.bDeleted == false).ToList();
            var value = conditions.Count > 0;
            return value;
        }

        public int SaveObligation(long mp5UserId, Obligation obligation)
        {
            // Stays 0 only when an insert saved no rows. Otherwise it ends as the existing id
            // after an update, or the new id after an insert.
            int returnValue = 0;

            if (obligation.ID != 0)
            {
                // Check DB for existing record
                IQueryable<tblObligation> rows = from ord in _mp5Db.tblObligations
                                                 where ord.lObligationID == obligation.ID
                                                 select ord;

                // Count, Any and the foreach below each send the query to the database. Exactly
                // one row is required before anything is written.
                if (rows.Count() == 1)
                {
                    
                    returnValue = obligation.ID;

                    foreach (tblObligation row in rows)
                    {
                        // SaveToDAL receives the tracked row and the user id; whatever it sets on
                        // the row is written by the SaveChanges below.
                        obligation.SaveToDAL(mp5UserId, row);
                    }

                    _mp5Db.SaveChanges();
                }
                else if (!rows.Any())
                {
                    // A non-zero id that matches no row is an error here, rather than being
                    // inserted as a new obligation.
                    throw new Exception("Obligation not found");
                }
                else
                {
                    throw new Exception("More than one Obligation found");
                }

            }
            else
            {
                // An id of 0 means a new obligation: a fresh row is filled by SaveToDAL and added
                // to the set.
                tblObligation row = new tblObligation();
                obligation.SaveToDAL(mp5UserId, row);
                _mp5Db.tblObligations.Add(row);
                // x is the number of entries SaveChanges wrote. The new key is read from the row
                // only when that number is positive; for example, if the store assigns 57, the
                // method returns 57.
                int x = _mp5Db.SaveChanges();
                if (x > 0)
                {
                    returnValue = row.lObligationID;
                }
            }

            return returnValue;
        }
        //Save Obligation Conditions
        public bool SaveObligationCondition(int mp5UserId, ObligationCondition obligationCondition)
        {

            // Same lookup rules as SaveObligation, but the method returns true whenever it
            // completes: failures surface as exceptions, and a new condition's id is not returned.
            if (obligationCondition.ID != 0)
            {
                // Check DB for existing record
                IQueryable<tblObligation_Condition> rows = from ord in _mp5Db.tblObligation_Condition
                                                           where ord.lConditionID == obligationCondition.ID
                                                           select ord;

                if (rows.Count() == 1)
                {
                    foreach (tblObligation_Condition row in rows)
                    {
                        obligationCondition.SaveToDAL(mp5UserId, row);
                    }

                    _mp5Db.SaveChanges();
                }
                else if (!rows.Any())
                {
                    throw new Exception("Condition not found");
                }
                else
                {
                    throw new Exception("More than one Condition found");
                }
            }
            else
            {
                tblObligation_Condition row = new tblObligation_Condition();
                obligationCondition.SaveToDAL(mp5UserId, row);
                _mp5Db.tblObligation_Condition.Add(row);
                _mp5Db.SaveChanges();
            }
            return true;
        }

        public bool SaveObligationConditionType(int mp5UserId, ObligationConditionTypeShort obligationCondition)
        {
            // Updates when the type id is set and non-zero; both 0 and null go to the insert
            // branch. For an update, First throws InvalidOperationException if no row has the id.
            if (obligationCondition.lObligationConditionTypeID != 0 && obligationCondition.lObligationConditionTypeID != null)
            {
                var t = _mp5Db.tblObligation_Condition_Type.Where(ord => ord.lObligationConditionTypeID == obligationCondition.lObligationConditionTypeID).First();
                t.sObligationConditionTypeName = obligationCondition.sObligationConditionTypeName;
                // bDeleted must have a value on both paths, since .Value throws
                // InvalidOperationException when it is null.
                t.bDeleted = obligationCondition.bDeleted.Value;
                // Convert.ToByte needs the status to fit in a byte, 0 to 255; a larger or negative
                // number throws OverflowException.
                t.lStatusID = Convert.ToByte(obligationCondition.lStatusID);
                // The updating user comes from the parameter, not from the incoming object's
                // lUpdateUserID.
                t.lUpdateUserID = mp5UserId;
                _mp5Db.SaveChanges();
            }

            else
            {
                // New type row built from the same fields as the update path, with the user id
                // again taken from the parameter.
                tblObligation_Condition_Type row = new tblObligation_Condition_Type() {
                    sObligationConditionTypeName = obligationCondition.sObligationConditionTypeName,
                    bDeleted = Convert.ToBoolean(obligationCondition.bDeleted.Value),
                    lStatusID = Convert.ToByte(obligationCondition.lStatusID),
                    lUpdateUserID = mp5UserId
                };
                _mp5Db.tblObligation_Condition_Type.Add(row);
                _mp5Db.SaveChanges();
            }
            return true;
        }

        // Save Obligation Links
        public bool SaveObligationConditionLink(int mp5UserId, ObligationConditionLink obligationConditionLink)
        {
            // Dispatches on link type: MonitoringSchedule and CompletenessChecker share the
            // monitoring-schedule table, and any other type returns false without writing
            // anything.
            if (obligationConditionLink.Type == ObligationConditionType.ComplianceGrid)
            {
                return SaveObligationConditionLink_Compliance(mp5UserId, obligationConditionLink);
            }
            else if (obligationConditionLink.Type == ObligationConditionType.MonitoringSchedule || obligationConditionLink.Type == ObligationConditionType.CompletenessChecker)
            {
                return SaveObligationConditionLink_MonitoringSchedule(mp5UserId, obligationConditionLink);
            }
            else if (obligationConditionLink.Type == ObligationConditionType.ScheduledTask)
            {
                return SaveObligationConditionLink_ScheduledTask(mp5UserId, obligationConditionLink);
            }
            return false;
        }

        public void SaveObligationPictureList(IList<tblObligation_Picture> listOfPictures)
        {
            // Rows are added exactly as given, with no lookup for links that already exist, and
            // all are committed by one SaveChanges.
            _mp5Db.tblObligation_Picture.AddRange(listOfPictures);
            _mp5Db.SaveChanges();
        }

        public bool CheckObligationConditionLink_Compliance(ObligationConditionLink obligationConditionLink)
        {
            // Matches on condition, grid (lObjectID) and threshold rule (lSubID), and ignores rows
            // flagged deleted.
            IQueryable<tblObligation_ConditionComplianceGrid> rows = from ord in _mp5Db.tblObligation_ConditionComplianceGrid
                                                                     where ord.lConditionID == obligationConditionLink.lConditionID &&
                                                                     ord.lComplianceGridID == obligationConditionLink.lObjectID &&
                                                                     ord.lThresholdRuleID == obligationConditionLink.lSubID && ord.bDeleted == false
                                                                     select ord;
            // True only for exactly one match; no match and several matches both give false.
            return rows.Count() == 1;
        }

        private bool SaveObligationConditionLink_Compliance(long mp5UserId, ObligationConditionLink obligationConditionLink)
        {
            // Check DB for existing record
            IQueryable<tblObligation_ConditionComplianceGrid> rows = from ord in _mp5Db.tblObligation_ConditionComplianceGrid
                                                                     where ord.lConditionID == obligationConditionLink.lConditionID &&
                                                                     ord.lComplianceGridID == obligationConditionLink.lObjectID &&
                                                                     ord.lThresholdRuleID == obligationConditionLink.lSubID
                                                                     select ord;

            if (rows.Count() == 1)
            {
                foreach (var row in rows)
                {
                    obligationConditionLink.SaveToDAL(mp5UserId, row);
                }
                _mp5Db.SaveChanges();
            }
            else if (!rows.Any())
            {
                // No row has these keys, so a new one is filled by SaveToDAL and added.
                var row = new tblObligation_ConditionComplianceGrid();
                obligationConditionLink.SaveToDAL(mp5UserId, row);
                _mp5Db.tblObligation_ConditionComplianceGrid.Add(row);
                _mp5Db.SaveChanges();

            }
            else
            {
                // Several rows sharing the same keys throw here instead of all being updated.
                throw new Exception("More than one Obligation found");
            }
            return true;
        }

        private bool SaveObligationConditionLink_MonitoringSchedule(long mp5UserId, ObligationConditionLink obligationConditionLink)
        {
            // Check DB for existing record
            IQueryable<tblObligation_ConditionMonitoringSchedule> rows = from ord in _mp5Db.tblObligation_ConditionMonitoringSchedule
                                                                         where ord.lConditionID == obligationConditionLink.lConditionID &&
                                                                         ord.lMonitoringScheduleID == obligationConditionLink.lObjectID
                                                                         select ord;

            if (rows.Count() == 1)
            {
                foreach (var row in rows)
                {
                    obligationConditionLink.SaveToDAL(mp5UserId, row);
                }
                _mp5Db.SaveChanges();
            }
            else if (!rows.Any())
            {
                // No row has this condition and schedule pair, so a new link row is inserted.
                var row = new tblObligation_ConditionMonitoringSchedule();
                obligationConditionLink.SaveToDAL(mp5UserId, row);
                _mp5Db.tblObligation_ConditionMonitoringSchedule.Add(row);
                _mp5Db.SaveChanges();

            }
            else
            {
                throw new Exception("More than one Obligation found");
            }
            return true;
        }

        private bool SaveObligationConditionLink_ScheduledTask(int mp5UserId, ObligationConditionLink obligationConditionLink)
        {
            // Check DB for existing record
            IQueryable<tblObligation_ConditionScheduledTask> rows = from ord in _mp5Db.tblObligation_ConditionScheduledTask
                                                                    where ord.lConditionID == obligationConditionLink.lConditionID &&
                                                                    ord.lScheduledTaskID == obligationConditionLink.lObjectID
                                                                    select ord;

            if (rows.Count() == 1)
            {
                foreach (var row in rows)
                {
                    obligationConditionLink.SaveToDAL(mp5UserId, row);
                }
                _mp5Db.SaveChanges();
            }
            else if (!rows.Any())
            {
                // No row has this condition and task pair, so a new link row is filled and
                // inserted.
                var row = new tblObligation_ConditionScheduledTask();
                obligationConditionLink.SaveToDAL(mp5UserId, row);
                _mp5Db.tblObligation_ConditionScheduledTask.Add(row);
                _mp5Db.SaveChanges();
            }
            else
            {
                // Duplicate rows for the same condition and task throw rather than being updated.
                throw new Exception("More than one Obligation found");
            }
            return true;
        }
    }
}
