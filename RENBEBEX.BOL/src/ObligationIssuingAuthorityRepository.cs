/*
 * Reads, saves and deletes issuing authority records, opening a new database context through
 * DalManager.MP5DAL for each call and disposing it at the end. Names are kept unique:
 * SaveObligationIssuingAuthority first calls GetObligationIssuingAuthorityByName, which looks for
 * the same name on any other record, and returns -1 on a clash before opening its own context.
 * Lookups by ID and by name return null when nothing matches, and the list comes from a stored
 * procedure sorted by name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RENBEBEX.BOL.ClientData.Obligations;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using Microsoft.Extensions.Configuration;

namespace RENBEBEX.BOL
{
    public class ObligationIssuingAuthorityRepository : IObligationIssuingAuthorityRepository
    {
        private readonly ISettings _settings;
        private readonly IConfiguration _configuration;

        public ObligationIssuingAuthorityRepository(ISettings settings, IConfiguration configuration)
        {
            _settings = settings;
            _configuration = configuration;
        }

        /// <summary>
        /// Matches the exact name only on records whose ID differs from obligationAuthorityId, so
        /// saving a record under its own current name is not a clash; returns the first match or
        /// null.
        /// </summary>
        public ObligationIssuingAuthorityShort GetObligationIssuingAuthorityByName(string issuingAuthorityName, int obligationAuthorityId)
        {
            using (DataDBContext db = DalManager.MP5DAL(_settings, _configuration))
            {
                var obligationIA = (from x in db.tblObligation_IssuingAuthority
                                    where x.sIssuingAuthorityName == issuingAuthorityName &&
                                          x.lObligationAuthorityID != obligationAuthorityId
                                    select new ObligationIssuingAuthorityShort
                                    {
                                        lObligationAuthorityID = x.lObligationAuthorityID,
                                        sIssuingAuthorityName = x.sIssuingAuthorityName,
                                        bDeleted = x.bDeleted,
                                        lStatusID = x.lStatusID,
                                        lUpdateUserID = x.lUpdateUserID
                                    });
                // Any and First each run the query against the database.
                return !obligationIA.Any() ? null : obligationIA.First();
            }
        }

        /// <summary>
        /// bShowDeleted is passed to the procedure, and the rows are sorted by name and wrapped in
        /// ObligationIssuingAuthorityShort.
        /// </summary>
        public List<ObligationIssuingAuthorityShort> Obligation_IssueAuthority_List(bool bShowDeleted)
        {
            using (DataDBContext db = DalManager.MP5DAL(_settings, _configuration))
            {
                var list = from x in db.sproc_Obligation_IssueAuthority_List(bShowDeleted)
                           orderby x.sIssuingAuthorityName
                           select new ObligationIssuingAuthorityShort(x);
                return list.ToList();
            }
        }

        /// <summary>
        /// Returns null when no record has that ID.
        /// </summary>
        public ObligationIssuingAuthorityShort GetObligationIssuingAuthority(int obligationAuthorityId)
        {
            using (DataDBContext db = DalManager.MP5DAL(_settings, _configuration))
            {
                var obligationIA = (from x in db.tblObligation_IssuingAuthority
                                    where x.lObligationAuthorityID == obligationAuthorityId
                                    select new ObligationIssuingAuthorityShort
                                    {
                                        lObligationAuthorityID = x.lObligationAuthorityID,
                                        sIssuingAuthorityName = x.sIssuingAuthorityName,
                                        bDeleted = x.bDeleted,
                                        lStatusID = x.lStatusID,
                                        lUpdateUserID = x.lUpdateUserID
                                    });
                return !obligationIA.Any() ? null : obligationIA.First();
            }
        }

        /// <summary>
        /// Returns -1 when another record already has the name, otherwise the ID of the updated or
        /// inserted record. An ID of 0 inserts and any other ID updates; a null ID throws at .Value
        /// before either. Example: saving ID 0 named "A" while record 5 is named "A" returns -1,
        /// but saving record 5 itself as "A" updates it.
        /// </summary>
        public int SaveObligationIssuingAuthority(ObligationIssuingAuthorityShort obligationIssuingAuthority)
        {
            // Only carries the ID that is returned; the update branch copies the existing ID into
            // it.
            var obligationIssueAuth = new tblObligation_IssuingAuthority();
            if (GetObligationIssuingAuthorityByName(obligationIssuingAuthority.sIssuingAuthorityName, Convert.ToInt32(obligationIssuingAuthority.lObligationAuthorityID.Value)) != null)
            {
                return -1;
            }

            using (DataDBContext db = DalManager.MP5DAL(_settings, _configuration))
            {
                if (obligationIssuingAuthority.lObligationAuthorityID != 0)
                {
                    //Update existing obligation
                    tblObligation_IssuingAuthority obligationType = db.tblObligation_IssuingAuthority.Where(ord => ord.lObligationAuthorityID == obligationIssuingAuthority.lObligationAuthorityID).FirstOrDefault();
                    // If no record has the ID, FirstOrDefault gives null and this line throws;
                    // nothing in this method catches it.
                    obligationType.sIssuingAuthorityName = obligationIssuingAuthority.sIssuingAuthorityName;
                    obligationType.lStatusID = Convert.ToByte(obligationIssuingAuthority.lStatusID, CultureInfo.InvariantCulture);
                    // On update a null user ID is saved as 0, whereas the insert branch throws at
                    // .Value when it is null.
                    obligationType.lUpdateUserID = Convert.ToInt32(obligationIssuingAuthority.lUpdateUserID.GetValueOrDefault());
                    db.SaveChanges();

                    obligationIssueAuth.lObligationAuthorityID = obligationType.lObligationAuthorityID;
                }
                else
                {
                    //insert new obligation
                    obligationIssueAuth = new tblObligation_IssuingAuthority()
                    {
                        sIssuingAuthorityName = obligationIssuingAuthority.sIssuingAuthorityName,
                        lStatusID = Convert.ToByte(obligationIssuingAuthority.lStatusID, CultureInfo.InvariantCulture),
                        lUpdateUserID = Convert.ToInt32(obligationIssuingAuthority.lUpdateUserID.Value)
                    };

                    db.tblObligation_IssuingAuthority.Add(obligationIssueAuth);
                    // The returned ID is read from the new entity after SaveChanges.
                    db.SaveChanges();
                }
                return obligationIssueAuth.lObligationAuthorityID;
            }
        }

        /// <summary>
        /// Returns false when Remove or SaveChanges throws; an ID with no record makes First throw
        /// before the try, so that case raises an exception instead.
        /// </summary>
        public bool DeleteObligationIssuingAuthorityPermanently(ObligationIssuingAuthorityShort pObligationIssuingAuthority)
        {
            using (DataDBContext db = DalManager.MP5DAL(_settings, _configuration))
            {
                tblObligation_IssuingAuthority obTypeToDelete = db.tblObligation_IssuingAuthority.Where(obligationType => obligationType.lObligationAuthorityID == pObligationIssuingAuthority.lObligationAuthorityID).First();
                try
                {
                    db.tblObligation_IssuingAuthority.Remove(obTypeToDelete);
                    db.SaveChanges();
                }
                catch (Exception)
                {
                    return false;
                }
                return true;
            }
        }
    }
}
