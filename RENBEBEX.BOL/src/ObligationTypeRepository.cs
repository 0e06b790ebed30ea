/*
 * Reads, checks, saves and permanently deletes obligation types in the data database. Every method
 * opens its own context through DalManager and disposes it before returning, so no tracked state
 * is shared between calls. Saving first runs the by-name lookup to reject duplicate names. It then
 * updates an existing row, or inserts a new one when the id is 0.
 */
using RENBEBEX.BOL.ClientData.Obligations;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RENBEBEX.BOL
{
    public class ObligationTypeRepository : IObligationTypeRepository
    {
        private readonly ISettings _settings;
        private readonly IConfiguration _configuration;
        public ObligationTypeRepository(ISettings settings, IConfiguration configuration)
        {
            _settings = settings;
            _configuration = configuration;
        }

        /// <summary>
        /// Finds another obligation type with the given name, excluding the row whose id is
        /// obligationTypeId, so a type that keeps its own name does not count as a duplicate.
        /// Returns null when none is found.
        /// </summary>
        public ObligationTypeShort GetObligationTypebyName(string obligationTypeName, int obligationTypeId)
        {
            using (DataDBContext dalEntities = DalManager.MP5DAL(_settings, _configuration))
            {
                var query = dalEntities.tblObligation_Type
                    .Where(x => x.sObligationTypeName == obligationTypeName
                                && x.lObligationTypeID != obligationTypeId)
                    .Select(x => new ObligationTypeShort
                    {
                        lObligationTypeID = x.lObligationTypeID,
                        sObligationTypeName = x.sObligationTypeName,
                        bDeleted = x.bDeleted,
                        lStatusID = (int)x.lStatusID,
                        lUpdateUserID = x.lUpdateUserID
                    });

                // Any followed by First issues two queries against the database.
                return query.Any() ? query.First() : null;
            }
        }

        public List<ObligationTypeShort> Obligation_Type_List(bool showDeleted)
        {
            using (DataDBContext dalEntities = DalManager.MP5DAL(_settings, _configuration))
            {
                // Rows come from a stored procedure and are mapped through the ObligationTypeShort
                // constructor rather than through a projection.
                return dalEntities.sproc_Obligation_Type_List(showDeleted)
                        .Select(sites => new ObligationTypeShort(sites)).ToList();
            }
        }

        public ObligationTypeShort GetObligationType(long conditionId)
        {
            using (DataDBContext dalEntities = DalManager.MP5DAL(_settings, _configuration))
            {
                var query = dalEntities.tblObligation_Type.
                    Where(x => x.lObligationTypeID == conditionId)
                    .Select(x => new ObligationTypeShort
                    {
                        lObligationTypeID = x.lObligationTypeID,
                        sObligationTypeName = x.sObligationTypeName,
                        bDeleted = x.bDeleted,
                        lStatusID = (int)x.lStatusID,
                        lUpdateUserID = x.lUpdateUserID
                    });

                // A missing id yields an otherwise empty object with id 0 instead of null.
                return query.Any() ? query.First() : new ObligationTypeShort { lObligationTypeID = 0 };
            }
        }

        public int SaveObligationType(ObligationTypeShort obligationCondition)
        {
            using (DataDBContext dalEntities = DalManager.MP5DAL(_settings, _configuration))
            {
                // For an update this object only carries the id to return; for an insert it
                // becomes the new row.
                tblObligation_Type obligationType = new tblObligation_Type();

                // The duplicate check runs in its own context before any change is made. For a new
                // type with id 0, it compares against every row whose id is not 0.
                if (GetObligationTypebyName(obligationCondition.sObligationTypeName, Convert.ToInt32(obligationCondition.lObligationTypeID.Value)) != null)
                {
                    return -1; // Negative one indicates a duplicate obligation type name.
                }

                // An update changes only the name and the status, leaving the stored update user
                // id as it was. First throws if the id no longer exists.
                if (obligationCondition.lObligationTypeID != 0)
                {
                    var obligationConditionUpdate = dalEntities.tblObligation_Type.Where(ord => ord.lObligationTypeID == obligationCondition.lObligationTypeID).First();
                    obligationConditionUpdate.sObligationTypeName = obligationCondition.sObligationTypeName;
                    // Convert.ToByte throws OverflowException when the status is outside 0 to 255.
                    obligationConditionUpdate.lStatusID = Convert.ToByte(obligationCondition.lStatusID, CultureInfo.InvariantCulture);
                    dalEntities.SaveChanges();
                    obligationType.lObligationTypeID = Convert.ToInt32(obligationConditionUpdate.lObligationTypeID);
                }
                else
                {
                    obligationType.sObligationTypeName = obligationCondition.sObligationTypeName;
                    obligationType.lStatusID = Convert.ToByte(obligationCondition.lStatusID, CultureInfo.InvariantCulture);
                    obligationType.lUpdateUserID = Convert.ToInt32(obligationCondition.lUpdateUserID, CultureInfo.InvariantCulture);
                    dalEntities.tblObligation_Type.Add(obligationType);
                    dalEntities.SaveChanges();
                }

                // On insert, the returned id is whatever SaveChanges leaves in lObligationTypeID
                // on the new entity.
                return obligationType.lObligationTypeID;
            }
        }

        public bool DeleteObligationTypePermanently(ObligationTypeShort obligationCondition)
        {
            using (DataDBContext dalEntities = DalManager.MP5DAL(_settings, _configuration))
            {
                // First sits outside the try, so a missing row throws to the caller, while any
                // exception from removing or saving is turned into a false result.
                var existingObligationType = dalEntities.tblObligation_Type.Where(obligationType => obligationType.lObligationTypeID == obligationCondition.lObligationTypeID).First();

                try
                {
                    dalEntities.tblObligation_Type.Remove(existingObligationType);
                    dalEntities.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
