/*
 * Reads and writes issuing-authority rows in tblIssuingAuthority. Every method opens its own
 * DataDBContext through DalManager.MP5DAL, using the injected settings and configuration, and
 * disposes it before returning. Lookups project rows into IssuingAuthorityShort and return null
 * when nothing matches. The list comes from a stored procedure and is sorted by name. Saving first
 * checks for a name clash through GetObligationIssuingAuthorityByName, then updates or inserts
 * depending on whether the ID is zero.
 */
using RENBEBEX.BOL.ClientData.Obligations;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Managers.Databases;
using RENBEBEX.DAL.Entities.Obligations;
using RENBEBEX.DAL.Results.Obligations;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RENBEBEX.DAL.Repositories.Obligations
{
    public class ObligationIssuingAuthorityRepository : IObligationIssuingAuthorityRepository

    {
        /// <summary>
        /// Both values are only passed to DalManager.MP5DAL each time a context is opened.
        /// </summary>
        private readonly ISettings _settings;
        private readonly IConfiguration _configuration;

        public ObligationIssuingAuthorityRepository(ISettings settings, IConfiguration configuration)
        {
            _settings = settings;
            _configuration = configuration;
        }

        /// <summary>
        /// Finds a row with the same name but a different ID, so passing a record's own ID leaves
        /// that record out. For example, name "X" with ID 5 matches any other row named "X". The
        /// method counts matches first and then repeats the same query to take the first one, so it
        /// runs two queries. It returns null when the count is zero.
        /// </summary>
        public IssuingAuthorityShort GetObligationIssuingAuthorityByName(string issuingAuthorityName, int obligationAuthorityId)
        {
            using (DataDBContext context = DalManager.MP5DAL(_settings, _configuration))
            {
                int recordCount = (from x in context.tblIssuingAuthority
                                   where x.sIssuingAuthorityName == issuingAuthorityName && x.lIssuingAuthorityID != obligationAuthorityId
                                   select new IssuingAuthorityShort
                                   {
                                       lIssuingAuthorityID = x.lIssuingAuthorityID,
                                       sIssuingAuthorityName = x.sIssuingAuthorityName,
                                       bDeleted = x.bDeleted,
                                       lStatusID = x.lStatusID,
                                       lUpdateUserID = x.lUpdateUserID,
                                   }).Count();

                if (recordCount <= 0)
                {
                    return null;
                }

                return (from x in context.tblIssuingAuthority
                        where x.sIssuingAuthorityName == issuingAuthorityName && x.lIssuingAuthorityID != obligationAuthorityId
                        select new IssuingAuthorityShort
                        {
                            lIssuingAuthorityID = x.lIssuingAuthorityID,
                            sIssuingAuthorityName = x.sIssuingAuthorityName,
                            bDeleted = x.bDeleted,
                            lStatusID = x.lStatusID,
                            lUpdateUserID = x.lUpdateUserID,
                        }).First();
            }
        }

        public List<IssuingAuthorityShort> Obligation_IssueAuthority_List(bool bShowDeleted)
        {
            using (DataDBContext context = DalManager.MP5DAL(_settings, _configuration))
            {
                // ToList runs the query inside the using block, so the results are read before the
                // context is disposed. Each procedure row is wrapped through the
                // IssuingAuthorityShort constructor.
                return context.sproc_Obligation_IssueAuthority_List(bShowDeleted).OrderBy(x => x.sIssuingAuthorityName).Select(x => new IssuingAuthorityShort(x)).ToList();
            }
        }

        /// <summary>
        /// Uses the same count-then-fetch pattern as the name lookup, keyed only on the ID. It
        /// returns null when no row has that ID.
        /// </summary>
        public IssuingAuthorityShort GetObligationIssuingAuthority(int obligationAuthorityId)
        {
            using (DataDBContext context = DalManager.MP5DAL(_settings, _configuration))
            {
                int recordCount = (from x in context.tblIssuingAuthority
                                   where x.lIssuingAuthorityID == obligationAuthorityId
                                   select new IssuingAuthorityShort
                                   {
                                       lIssuingAuthorityID = x.lIssuingAuthorityID,
                                       sIssuingAuthorityName = x.sIssuingAuthorityName,
                                       bDeleted = x.bDeleted,
                                       lStatusID = x.lStatusID,
                                       lUpdateUserID = x.lUpdateUserID,
                                   }).Count();

                if (recordCount <= 0)
                {
                    return null;
                }

                return (from x in context.tblIssuingAuthority
                        where x.lIssuingAuthorityID == obligationAuthorityId
                        select new IssuingAuthorityShort
                        {
                            lIssuingAuthorityID = x.lIssuingAuthorityID,
                            sIssuingAuthorityName = x.sIssuingAuthorityName,
                            bDeleted = x.bDeleted,
                            lStatusID = x.lStatusID,
                            lUpdateUserID = x.lUpdateUserID,
                        }).First();
            }
        }

        /// <summary>
        /// Returns -1 when another row already has this name; otherwise it returns the updated or
        /// newly inserted ID. lIssuingAuthorityID must have a value, because .Value is read for the
        /// clash check.
        /// </summary>
        public int SaveObligationIssuingAuthority(IssuingAuthorityShort obligationIssuingAuthority)
        {
            using (DataDBContext context = DalManager.MP5DAL(_settings, _configuration))
            {
                tblIssuingAuthority recordData = new tblIssuingAuthority();

                // The clash check opens its own second context and runs before any change is made,
                // so a duplicate name saves nothing.
                if (GetObligationIssuingAuthorityByName(obligationIssuingAuthority.sIssuingAuthorityName, Convert.ToInt32(obligationIssuingAuthority.lIssuingAuthorityID.Value)) != null)
                {
                    return -1;
                }

                // A non-zero ID means the row is updated; zero means a new row is inserted.
                if (obligationIssuingAuthority.lIssuingAuthorityID != 0)
                {
                    // The row with this ID has to exist, since its fields are assigned directly.
                    tblIssuingAuthority auth = context.tblIssuingAuthority.Where(ord => ord.lIssuingAuthorityID == obligationIssuingAuthority.lIssuingAuthorityID).FirstOrDefault();
                    auth.sIssuingAuthorityName = obligationIssuingAuthority.sIssuingAuthorityName;
                    // Convert.ToByte throws OverflowException for status values outside 0 to 255.
                    auth.lStatusID = Convert.ToByte(obligationIssuingAuthority.lStatusID, CultureInfo.InvariantCulture);
                    // On update, a missing user ID is stored as 0.
                    auth.lUpdateUserID = obligationIssuingAuthority.lUpdateUserID ?? 0;
                    context.SaveChanges();
                    recordData.lIssuingAuthorityID = auth.lIssuingAuthorityID;
                }
                else
                {
                    // Unlike the update branch, an insert reads lUpdateUserID.Value, so a user ID
                    // is required here.
                    recordData = new tblIssuingAuthority
                    {
                        sIssuingAuthorityName = obligationIssuingAuthority.sIssuingAuthorityName,
                        lStatusID = Convert.ToByte(obligationIssuingAuthority.lStatusID, CultureInfo.InvariantCulture),
                        lUpdateUserID = Convert.ToInt32(obligationIssuingAuthority.lUpdateUserID.Value),
                    };
                    context.tblIssuingAuthority.Add(recordData);
                    // SaveChanges copies the database-generated key into recordData, and that key
                    // is what gets returned below.
                    context.SaveChanges();
                }

                return recordData.lIssuingAuthorityID;
            }
        }

        public bool DeleteObligationIssuingAuthorityPermanently(IssuingAuthorityShort pObligationIssuingAuthority)
        {
            using (DataDBContext context = DalManager.MP5DAL(_settings, _configuration))
            {
                // First throws when no row has this ID, and because the call sits outside the try
                // block, that exception reaches the caller instead of producing false.
                tblIssuingAuthority obligationIssuingAuthority = context.tblIssuingAuthority.Where(obligationType => obligationType.lIssuingAuthorityID == pObligationIssuingAuthority.lIssuingAuthorityID).First();
                try
                {
                    context.tblIssuingAuthority.Remove(obligationIssuingAuthority);
                    context.SaveChanges();
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
