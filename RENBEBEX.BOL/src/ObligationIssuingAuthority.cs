/*
 * Reads, saves and deletes obligation issuing authorities in the client database that the injected
 * settings point to. Each method opens its own context through DalManager, so no tracked entities
 * carry over between calls. Saving first looks for another authority with the same name under a
 * different ID and returns -1 if one exists. Otherwise an ID of 0 inserts a new row, any other ID
 * updates the existing one, and the stored ID is returned. Permanent deletion reports a failed
 * remove or save as false.
 */
using RENBEBEX.BOL.ClientData.Obligations;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.BOL
{
    public class ObligationIssuingAuthority : IObligationIssuingAuthority
    {
        private readonly ISettings _settings;

        /// <summary>
        /// Serves as the duplicate-name check. The row's own ID is excluded, so keeping an
        /// authority's current name is not a clash.
        /// </summary>
        public ObligationIssuingAuthorityShort GetObligationIssuingAuthorityByName(string issuingAuthorityName, int obligationAuthorityId)
        {
            MPCurrentDB context = DalManager.MP5DAL(_settings);
            var detailObject = from x in context.tblObligation_IssuingAuthority
                                           where x.sIssuingAuthorityName == issuingAuthorityName &&
                                           x.lObligationAuthorityID != obligationAuthorityId
                               select new ObligationIssuingAuthorityShort()
                               {
                                   lObligationAuthorityID = x.lObligationAuthorityID,
                                   sIssuingAuthorityName = x.sIssuingAuthorityName,
                                   bDeleted = x.bDeleted,
                                   lStatusID = (int)x.lStatusID,
                                   lUpdateUserID = x.lUpdateUserID,
                               };

            // Any and First each evaluate the query against the database; the result is null when
            // no other row has the name.
            var DetailObject = detailObject.Any() ? detailObject.First() : null;
            return DetailObject;
        }

        /// <summary>
        /// The settings are kept and handed to DalManager on each call, so every method resolves
        /// its database afresh.
        /// </summary>
        public ObligationIssuingAuthority(ISettings settings)
        {
            this._settings = settings;
        }

        public List<ObligationIssuingAuthorityShort> Obligation_IssueAuthority_List(Boolean bShowDeleted)
        {
            // Each procedure row is passed whole to the short object's constructor, and
            // bShowDeleted is forwarded unchanged.
            var context =DalManager.MP5DAL(_settings);
            var dictonary = from x in context.sproc_Obligation_IssueAuthority_List(bShowDeleted)
                            select new ObligationIssuingAuthorityShort(x);

            return dictonary.ToList();
        }

        /// <summary>
        /// The row is looked up by its ID, and null is returned when no row has that ID.
        /// </summary>
        public ObligationIssuingAuthorityShort GetObligationIssuingAuthority(int obligationAuthorityId)
        {
            var context = DalManager.MP5DAL(_settings);
            var detailObject = from x in context.tblObligation_IssuingAuthority
                               where x.lObligationAuthorityID == obligationAuthorityId
                               select new ObligationIssuingAuthorityShort()
                               {
                                   lObligationAuthorityID = x.lObligationAuthorityID,
                                   sIssuingAuthorityName = x.sIssuingAuthorityName,
                                   bDeleted = x.bDeleted,
                                   lStatusID = x.lStatusID,
                                   lUpdateUserID = x.lUpdateUserID
                               };

            var DetailObject = !detailObject.Any() ? null : detailObject.First();
            return DetailObject;
        }

        public int SaveObligationIssuingAuthority(ObligationIssuingAuthorityShort obligationIssuingAuthority)
        {
            var context = DalManager.MP5DAL(_settings);
            var iao = new tblObligation_IssuingAuthority();

            // .Value throws if the ID is null. For a new authority the ID is 0, so a stored row
            // with the same name counts as a duplicate unless its own ID is 0.
            ObligationIssuingAuthorityShort issuingAuthority = GetObligationIssuingAuthorityByName(obligationIssuingAuthority.sIssuingAuthorityName, Convert.ToInt32(obligationIssuingAuthority.lObligationAuthorityID.Value));

            if (issuingAuthority != null)
            {
                // -1 tells the caller the name is already taken, in place of an ID.
                return -1;
            }
            else
            {
                // An ID of 0 marks a new authority; any other ID is treated as an update of an
                // existing row.
                if (obligationIssuingAuthority.lObligationAuthorityID != 0)
                {
                    // The row is loaded through this method's context so the property changes
                    // below are tracked and written by SaveChanges.
                    var saveIa = (from ord in context.tblObligation_IssuingAuthority
                                   where ord.lObligationAuthorityID == obligationIssuingAuthority.lObligationAuthorityID
                                   select ord).FirstOrDefault();

                    saveIa.sIssuingAuthorityName =  obligationIssuingAuthority.sIssuingAuthorityName;
                    saveIa.bDeleted = Convert.ToBoolean(obligationIssuingAuthority.bDeleted);
                    saveIa.lStatusID = Convert.ToByte(obligationIssuingAuthority.lStatusID);
                    saveIa.lUpdateUserID = Convert.ToInt32(obligationIssuingAuthority.lUpdateUserID);

                    context.SaveChanges();
                    // The updated row's ID is copied into iao, so both branches return through
                    // iao.
                    iao.lObligationAuthorityID = Convert.ToInt32(saveIa.lObligationAuthorityID);
                }
                else
                {
                    // Here bDeleted and lUpdateUserID are read through .Value, so both must be
                    // non-null for an insert. The update branch converts them directly.
                    iao = new tblObligation_IssuingAuthority
                    {
                        sIssuingAuthorityName = obligationIssuingAuthority.sIssuingAuthorityName,
                        bDeleted = Convert.ToBoolean(obligationIssuingAuthority.bDeleted.Value),
                        lStatusID = Convert.ToByte(obligationIssuingAuthority.lStatusID),
                        lUpdateUserID = Convert.ToInt32(obligationIssuingAuthority.lUpdateUserID.Value)
                    };

                    context.tblObligation_IssuingAuthority.Add(iao);
                    // The method returns whatever ID iao holds after SaveChanges. For an insert,
                    // that is the key EF fills in if the database generates it.
                    context.SaveChanges();
                }

                return iao.lObligationAuthorityID;
            }
        }

        public bool DeleteObligationIssuingAuthorityPermanently(ObligationIssuingAuthorityShort pObligationIssuingAuthority)
        {
            var result = true;
            var context = DalManager.MP5DAL(_settings);
            // First throws if no row has the ID, and it runs before the try, so that case is not
            // turned into false.
            var deleteGroup = (from obligationType in context.tblObligation_IssuingAuthority
                               where obligationType.lObligationAuthorityID == pObligationIssuingAuthority.lObligationAuthorityID
                               select obligationType).First();
            try
            {
                context.tblObligation_IssuingAuthority.Remove(deleteGroup);
                context.SaveChanges();
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

    }
}
