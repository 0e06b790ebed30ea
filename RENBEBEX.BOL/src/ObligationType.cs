/*
 * Reads and writes obligation type records: it lists them, fetches one by id, checks for name
 * clashes, saves (insert or update) and deletes permanently. Each method opens its own data
 * context through DalManager.MP5DAL with the settings given at construction. SaveObligationType
 * calls GetObligationTypebyName before any write and returns -1 when another record already uses
 * the name. GetObligationTypebyName returns null when nothing matches and GetObligationType
 * returns a placeholder with id 0, while the update and delete paths expect the record to exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.ClientData.Obligations;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL
{
    public class ObligationType : IObligationType
    {
        /// <summary>
        /// Passed to DalManager.MP5DAL on every call.
        /// </summary>
        private readonly ISettings _settings;

      
        /// <summary>
        /// finds an obligation type with the given name and a different id
        /// </summary>
        /// <param name="obligationTypeName">The obligation type name</param>
        /// <param name="obligationTypeId">The obligation type id</param>
        /// <returns></returns>
        public ObligationTypeShort GetObligationTypebyName(string obligationTypeName, int obligationTypeId)
        {
            var lDb = DalManager.MP5DAL(_settings);
            // Excluding the given id means a record is not counted as clashing with its own name.
            // For example, saving id 5 named "X" when only id 5 holds "X" finds no match.
            var rObligationType = lDb.tblObligation_Type
                                        .Where(x => x.sObligationTypeName == obligationTypeName
                                                    && x.lObligationTypeID != obligationTypeId)
                                        .Select(x => new ObligationTypeShort
                                        {
                                            lObligationTypeID = x.lObligationTypeID,
                                            sObligationTypeName = x.sObligationTypeName,
                                            bDeleted = x.bDeleted,
                                            lStatusID = x.lStatusID,
                                            lUpdateUserID = x.lUpdateUserID,
                                            
                                        });
            // Returns the first other record with the name, or null when the name is free.
            return !rObligationType.Any() ? null : rObligationType.First();
        }

        public ObligationType(ISettings settings)
        {
            _settings = settings;
        }


        /// <summary>
        /// returns a list with the obligaton types
        /// </summary>
        /// <param name="showDeleted">whether deleted obligation types are included</param>
        /// <returns></returns>
        public List<ObligationTypeShort> Obligation_Type_List(bool showDeleted)
        {
            var lDb = DalManager.MP5DAL(_settings);
            // Each row from the stored procedure is mapped through the ObligationTypeShort
            // constructor, and ToList builds the result list.
            var returnVal = lDb.sproc_Obligation_Type_List(showDeleted)
                                .Select(sites => new ObligationTypeShort(sites));

            return returnVal.ToList();
        }
      

        /// <summary>
        /// gets the detailed information about specified obligation type
        /// </summary>
        /// <param name="conditionId">condition id we want info for</param>
        /// <returns></returns>
        public ObligationTypeShort GetObligationType(long conditionId)
        {
            var lDb = DalManager.MP5DAL(_settings);
            var rObligationType = lDb.tblObligation_Type
                                       .Where(x => x.lObligationTypeID == conditionId)
                                       .Select(x => new ObligationTypeShort
                                       {
                                           lObligationTypeID = x.lObligationTypeID,
                                           sObligationTypeName = x.sObligationTypeName,
                                           bDeleted = x.bDeleted,
                                           lStatusID = x.lStatusID,
                                           lUpdateUserID = x.lUpdateUserID
                                       });
            // A missing id gives a placeholder with id 0 rather than null. SaveObligationType also
            // reads id 0 as "new record".
            return !rObligationType.Any() ? new ObligationTypeShort { lObligationTypeID = 0 } : rObligationType.First();
        }

        /// <summary>
        /// saves and obligation type in database. if ii is new it is inserted, otherwise it s updated 
        /// </summary>
        /// <param name="obligationCondition">condition we want to save</param>
        /// <returns></returns>
        public int SaveObligationType(ObligationTypeShort obligationCondition)
        {
            var lDb = DalManager.MP5DAL(_settings);
            var obligationType = new tblObligation_Type();
            {
                // The id must have a value, and 0 stands for a new record. For an insert, this
                // checks the name against all existing records, because none has id 0.
                if (GetObligationTypebyName(obligationCondition.sObligationTypeName, Convert.ToInt32(obligationCondition.lObligationTypeID.Value)) != null)
                {
                    // -1 tells the caller that the name is taken. Nothing has been written at this
                    // point.
                    return -1;
                }
            }
            {
                // A nonzero id updates the existing row, and 0 inserts a new one.
                if (obligationCondition.lObligationTypeID != 0)
                {
                    // First throws if no row has this id.
                    var lElement = lDb.tblObligation_Type
                                        .Where(ord => ord.lObligationTypeID == obligationCondition.lObligationTypeID)
                                    .First();
                    // An update changes only the name, the deleted flag and the status.
                    // lUpdateUserID keeps its stored value.
                    lElement.sObligationTypeName = obligationCondition.sObligationTypeName;
                    lElement.bDeleted = Convert.ToBoolean(obligationCondition.bDeleted);
                    lElement.lStatusID = Convert.ToByte(obligationCondition.lStatusID);
                    lDb.SaveChanges();

                    // The id is copied onto the otherwise unused entity so that the single return
                    // below gives the updated record's id.
                    obligationType.lObligationTypeID = Convert.ToInt32(lElement.lObligationTypeID);
                   
                }
                else
                {
                    obligationType.sObligationTypeName = obligationCondition.sObligationTypeName;
                    obligationType.bDeleted = Convert.ToBoolean(obligationCondition.bDeleted);
                    obligationType.lStatusID = Convert.ToByte(obligationCondition.lStatusID);
                    obligationType.lUpdateUserID = Convert.ToInt32(obligationCondition.lUpdateUserID);
                    // The id returned at the end is read from this entity after SaveChanges.
                    lDb.tblObligation_Type.Add(obligationType);
                    lDb.SaveChanges();
                }
            }
          
            return obligationType.lObligationTypeID;
        }

        /// <summary>
        /// removes and obligation type from data base based on obligation type id
        /// </summary>
        /// <param name="obligationCondition"></param>
        /// <returns></returns>
        public bool DeleteObligationTypePermanently(ObligationTypeShort obligationCondition)
        {
            bool flag;
            var lDb = DalManager.MP5DAL(_settings);
            // First runs before the try, so a missing id throws instead of returning false.
            var entityToDelete = lDb.tblObligation_Type.Where(obligationType => obligationType.lObligationTypeID == obligationCondition.lObligationTypeID).First();
            try
            {
                lDb.tblObligation_Type.Remove(entityToDelete);
                lDb.SaveChanges();

                flag = true;
            }
            catch (Exception)
            {
                // Any exception from Remove or SaveChanges is reported as false rather than being
                // propagated.
                flag = false;
            }

            return flag;
        }
    }
}
