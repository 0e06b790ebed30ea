/*
 * Reads and writes contact records through the EF Core context supplied by BaseRepository and
 * turns table rows into Contact domain objects. The list reads filter on bDeleted and sort by
 * name, then drop any contact named "_superuser" in memory. Some reads map rows with AutoMapper.
 * Others copy the fields by hand and add the ids of linked users that are not deleted, plus, for
 * single lookups, the name of the user who last updated the contact. Add and update pass the
 * contact's fields to Context.SaveContact through AsyncHelper.Async. Delete and restore change the
 * status, updater and time on a tracked row, then call SaveChangesAsync.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Extensions;

namespace RENBEBEX.DAL.Repositories
{
    /// <summary>
    /// Public Class ContactRepository : BaseRepository, IContactRepository.
    /// </summary>
    /// <seealso cref="BaseRepository" />
    /// <seealso cref="IContactRepository" />
    public class ContactRepository : BaseRepository, IContactRepository
    {
        /// <summary>
        /// The mapper
        /// </summary>
        private readonly IMapper _mapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactRepository" /> class.
        /// </summary>
        /// <param name="lazyContext">The lazy context.</param>
        /// <param name="mapper">The mapper.</param>
        public ContactRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            // Used only by the methods that map through AutoMapper; the methods that build Contact
            // objects by hand do not touch it.
            _mapper = mapper;
        }

        /// <summary>
        ///     Gets all contacts.
        /// </summary>
        /// <returns>IEnumerable&lt;Contact&gt;.</returns>
        public async Task<IEnumerable<Contact>> GetAllContactsAsync()
        {
            // Only the deleted filter and the name ordering run in the database; the "_superuser"
            // row is still loaded and is removed afterwards in memory.
            var tblContacts = await Context.tblContacts.Where(x => x.bDeleted == false)
                .OrderBy(x => x.sContact).ToListAsync().ConfigureAwait(false);

            // Where keeps the list order, so the result stays sorted by name; the comparison
            // ignores case, so "_SuperUser" is excluded as well.
            return _mapper.Map<IEnumerable<Contact>>(tblContacts.Where(x => !x.sContact.Equals("_superuser", System.StringComparison.InvariantCultureIgnoreCase)));
        }

        /// <summary>
        /// Gets the contacts with the given identifiers.
        /// </summary>
        /// <returns>IEnumerable&lt;Contact&gt;.</returns>
        public async Task<IEnumerable<Contact>> GetContactsAsync(IEnumerable<int> contactIds)
        {
            // An empty id list matches no rows and gives an empty result; ids that do not exist or
            // belong to deleted contacts are simply absent, not reported.
            var tblContacts = await Context.tblContacts.Where(x => x.bDeleted == false && contactIds.Contains(x.lContactID))
                .OrderBy(x => x.sContact).ToListAsync().ConfigureAwait(false);

            // Applies the same in-memory "_superuser" exclusion as GetAllContactsAsync, so asking
            // for that contact's id returns nothing for it.
            return _mapper.Map<IEnumerable<Contact>>(tblContacts.Where(x => !x.sContact.Equals("_superuser", System.StringComparison.InvariantCultureIgnoreCase)));
        }

        /// <summary>
        ///     Gets all contacts with users.
        /// </summary>
        /// <returns>IEnumerable&lt;Contact&gt;.</returns>
        public async Task<IEnumerable<Contact>> GetAllContactsWithUsersAsync()
        {
            // Include loads each contact's Users so they can be read after the query. The trailing
            // Where and Select run over the loaded list lazily, so each enumeration of the result
            // builds new Contact objects.
            return (await Context.tblContacts.Where(x => x.bDeleted == false).Include(x => x.Users)
                .OrderBy(x => x.sContact).ToListAsync().ConfigureAwait(false)).Where(x => !x.sContact.Equals("_superuser", System.StringComparison.InvariantCultureIgnoreCase)).Select(x =>
                {
                    // Mapped by hand rather than through the mapper; this sets UpdatedUserId but
                    // leaves UpdatedUser unset, the reverse of the single-contact lookups.
                    var contact = new Contact
                    {
                        Comments = x.sComment,
                        Country = x.sCountry,
                        County = x.sCounty,
                        Emails = x.sEmail,
                        Id = x.lContactID,
                        Mobile = x.sMobile,
                        Name = x.sContact,
                        Phone = x.sPhone,
                        PostCode = x.sPostCode,
                        Status = (StatusState) x.lStatusID.Value,
                        Street = x.sAddress,
                        Town = x.sTown,
                        Updated = x.dtUpdate,
                        UpdatedUserId = x.lUpdateUserID
                    };
                    // User rows flag deletion with a number (0 = not deleted), unlike the boolean
                    // flag on contacts; only ids of non-deleted users are added.
                    contact.Users.AddRange(x.Users.Where(y => y.bDeleted == 0).Select(y => y.lUserID));
                    return contact;
                });
        }

        /// <summary>
        /// Gets all deleted contacts with users.
        /// </summary>
        /// <returns>IEnumerable&lt;Contact&gt;.</returns>
        public async Task<IEnumerable<Contact>> GetAllDeletedContactsWithUsersAsync()
        {
            // Selects soft-deleted rows, the opposite filter to GetAllContactsWithUsersAsync, and
            // maps them with AutoMapper instead of by hand.
            var contacts = await Context.tblContacts.Where(x => x.bDeleted == true).Include(x => x.Users)
                .OrderBy(x => x.sContact).ToListAsync().ConfigureAwait(false);

            return _mapper.Map<IEnumerable<Contact>>(contacts.Where(x => !x.sContact.Equals("_superuser", System.StringComparison.InvariantCultureIgnoreCase)));
        }

        /// <summary>
        ///     Gets the contact by identifier.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        /// <returns>Contact.</returns>
        public async Task<Contact> GetContactByIdAsync(int contactId)
        {
            // This lookup ignores the deleted flag, so deleted contacts are returned too; an
            // unknown id gives null, and no contact is returned.
            var tblContactDetails = await Context.tblContacts.Where(x => x.lContactID == contactId).Include(x => x.Users)
                .SingleOrDefaultAsync().ConfigureAwait(false);
            // A null row means no contact has this id, and the method returns null before any user
            // lookup runs.
            if (tblContactDetails == null)
                return null;
            // A second query finds the last updater's name. If lUpdateUserID is null, the
            // comparison with the non-null user id matches nothing, so UpdatedUser becomes "".
            var tblUser =
                await Context.tblUsers.SingleOrDefaultAsync(x => (int?) x.lUserID == tblContactDetails.lUpdateUserID).ConfigureAwait(false);

            var contact = new Contact
            {
                Id = tblContactDetails.lContactID,
                Comments = tblContactDetails.sComment,
                County = tblContactDetails.sCounty,
                Country = tblContactDetails.sCountry,
                Emails = tblContactDetails.sEmail,
                Mobile = tblContactDetails.sMobile,
                Name = tblContactDetails.sContact,
                Phone = tblContactDetails.sPhone,
                PostCode = tblContactDetails.sPostCode,
                Status = (StatusState) tblContactDetails.lStatusID.Value,
                Street = tblContactDetails.sAddress,
                Town = tblContactDetails.sTown,
                Updated = tblContactDetails.dtUpdate,
                UpdatedUser = tblUser?.sName ?? ""
            };

            // Users come from the Include above; users marked deleted are left out of the id list.
            contact.Users.AddRange(tblContactDetails.Users
                .Where(x=> x.bDeleted == 0)
                .Select(y => y.lUserID));

            return contact;
        }

        /// <summary>
        /// Gets the contact by user identifier.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns>Contact.</returns>
        public async Task<Contact> GetContactByUserIdAsync(int userId)
        {
            // SingleOrDefaultAsync throws if the user id matches more than one row, and a missing
            // or deleted match gives null, and no contact is returned.
            var qry = await Context.tblContacts.Include(x => x.Users)
                .Join(Context.tblUsers, contact => contact.lContactID, user => user.lContactID,
                    (contact, user) => new {tblContact = contact, tblUser = user})
                .Where(x => x.tblUser.lUserID == userId && !x.tblContact.bDeleted && x.tblUser.bDeleted == 0)
                .SingleOrDefaultAsync().ConfigureAwait(false);
            // Null covers three cases: an unknown user id, a deleted user, or a user whose contact
            // is deleted.
            if (qry == null)
                return null;

            // Setting UpdatedUser inside the initializer runs a further query against tblUsers. It
            // falls back to "" when no updater row is found.
            var contact = new Contact
            {
                Id = qry.tblContact.lContactID,
                Comments = qry.tblContact.sComment,
                Country = qry.tblContact.sCountry,
                County = qry.tblContact.sCounty,
                Emails = qry.tblContact.sEmail,
                Mobile = qry.tblContact.sMobile,
                Name = qry.tblContact.sContact,
                Phone = qry.tblContact.sPhone,
                PostCode = qry.tblContact.sPostCode,
                Status = (StatusState) qry.tblContact.lStatusID.Value,
                Street = qry.tblContact.sAddress,
                Town = qry.tblContact.sTown,
                Updated = qry.tblContact.dtUpdate,
                UpdatedUser = (await Context.tblUsers.SingleOrDefaultAsync(x => (int?) x.lUserID == qry.tblContact.lUpdateUserID).ConfigureAwait(false))?.sName ?? ""
            };

            // Only users whose numeric deleted flag is 0 are added, as in the other hand-built
            // mappings.
            contact.Users.AddRange(qry.tblContact.Users.Where(x => x.bDeleted == 0)
                .Select(y => y.lUserID));

            return contact;
        }

        /// <summary>
        ///     Adds the contact.
        /// </summary>
        /// <param name="contact">The contact.</param>
        /// <returns>System.Int32.</returns>
        public Task<int> AddContactAsync(Contact contact)
        {
#pragma warning disable CS0612 // Type or member is obsolete

            // DateTime.Now stamps the save in server local time. A missing UpdatedUserId is passed
            // as 0. The integer that SaveContact returns becomes the task's result.
            return AsyncHelper.Async(() => Context.SaveContact(contact.Id, contact.Name, contact.Street, contact.Town, contact.County, contact.Country, contact.PostCode, contact.Emails, contact.Phone, contact.Mobile, contact.Comments, DateTime.Now, contact.UpdatedUserId.GetValueOrDefault(), 0));

#pragma warning restore CS0612 // Type or member is obsolete
        }

        /// <summary>
        ///     Deletes the contact.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        /// <param name="updateUserId">The identifier of the updating user.</param>
        public async Task DeleteContactAsync(int contactId, int updateUserId)
        {
            // Looks the contact up by id whether or not it is already deleted;
            // SingleOrDefaultAsync throws if the id matches more than one row.
            var tblContact = await Context.tblContacts.Where(x => x.lContactID == contactId)
                .SingleOrDefaultAsync().ConfigureAwait(false);

            // Soft delete: the row stays in the table, and only its status changes.
            tblContact.lStatusID = (byte) StatusState.Deleted;
            tblContact.lUpdateUserID = updateUserId;
            tblContact.dtUpdate = DateTime.Now;

            // The status, updater and time changes on the tracked row are written in one save.
            await Context.SaveChangesAsync().ConfigureAwait(false);
            // Runs only after the save has completed, so favourites entries are not touched if the
            // save throws.
            Context.RemoveFromFavourites("CNTCT", contactId);
        }

        /// <summary>
        ///     Restores the contact.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        /// <param name="updateUserId">The identifier of the updating user.</param>
        public async Task RestoreContactAsync(int contactId, int updateUserId)
        {
            // Same lookup as DeleteContactAsync: the contact is matched by id regardless of its
            // current status.
            var tblContact = await Context.tblContacts.Where(x => x.lContactID == contactId)
                .SingleOrDefaultAsync().ConfigureAwait(false);

            // Restoring sets the status to Active; favourites cleared by DeleteContactAsync are
            // not put back here.
            tblContact.lStatusID = (byte) StatusState.Active;
            tblContact.lUpdateUserID = updateUserId;
            tblContact.dtUpdate = DateTime.Now;

            // The three changes on the tracked row are written together, as in DeleteContactAsync.
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }

        /// <summary>
        ///     Updates the contact.
        /// </summary>
        /// <param name="contact">The contact.</param>
        /// <returns>Task.</returns>
        public Task<int> UpdateContactAsync(Contact contact)
        {
#pragma warning disable CS0612 // Type or member is obsolete

            // Makes the same SaveContact call with the same arguments as AddContactAsync,
            // including contact.Id and the 0 default for a missing updater.
            return AsyncHelper.Async(() => Context.SaveContact(contact.Id, contact.Name, contact.Street, contact.Town, contact.County, contact.Country, contact.PostCode, contact.Emails, contact.Phone, contact.Mobile, contact.Comments, DateTime.Now, contact.UpdatedUserId.GetValueOrDefault(), 0));
#pragma warning restore CS0612 // Type or member is obsolete
        }

        /// <summary>
        ///     Gets the contact by name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>Contact.</returns>
        public async Task<Contact> GetContactByNameAsync(string name)
        {
            Contact contact = null;
            // Only the stored name is trimmed, not the argument: a stored "Acme " matches "Acme",
            // but an argument of " Acme" matches nothing. Deleted contacts and "_superuser" are
            // not filtered out.
            var dal = await Context.tblContacts.Where(x => x.sContact.Trim() == name)
                .FirstOrDefaultAsync().ConfigureAwait(false);
            // FirstOrDefaultAsync has no ordering, so when several names match, which row is
            // returned is not fixed; when none match, the method returns null.
            if (dal != null)
            {
                contact = _mapper.Map<Contact>(dal);
            }
            return contact;
        }

        /// <summary>
        /// Gets the contact associations.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        /// <returns>The associated objects.</returns>
        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int contactId)
        {
#pragma warning disable CS0612 // Type or member is obsolete
            return AsyncHelper.Async(() =>
            {
                // The associations are fetched synchronously inside the delegate;
                // AsyncHelper.Async supplies the Task wrapper.
                var associations = Context.GetContactAssociations(contactId);
                // Mapping happens inside the same delegate, so the task's result is the mapped
                // AssociatedObject sequence.
                return _mapper.Map<IEnumerable<AssociatedObject>>(associations);
            });
#pragma warning restore CS0612 // Type or member is obsolete
        }
    }
}
