using AutoMapper;

using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts;
using RENBEBEX.DAL.Entities.Contacts;
using RENBEBEX.DAL.Entities.Users;
using RENBEBEX.DAL.Results.Contacts;
using RENBEBEX.DAL.Results.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using C = RENBEBEX.BOL.Domain.Enums.Infrastructure;

using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.Contacts
{
    /// <summary>
    /// Represents data in repository for the object <see cref="Contact"/>.
    /// </summary>
    /// <seealso cref="BaseRepository" />
    /// <seealso cref="IContactRepository" />
    public class ContactRepository : BaseRepository, IContactRepository
    {
        #region Data Elements

        /// <summary>
        /// The AutoMapper instance.
        /// </summary>
        private readonly IMapper _mapper;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactRepository"/> class.
        /// </summary>
        /// <param name="lazyContext">The <see cref="Lazy{T}"/> database context.</param>
        /// <param name="mapper">The AutoMapper instance.</param>
        public ContactRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            // Save mapper
            _mapper = mapper;
        }

        #endregion

        #region Interface Implementation

        /// <summary>
        /// Returns a list of all the <see cref="Contact"/>.
        /// </summary>
        /// <returns>An <see cref="IEnumerable{T}"/> of <see cref="Contact"/>.</returns>
        /// <seealso cref="IContactRepository.GetAllContactsAsync"/>
        public async Task<IEnumerable<Contact>> GetAllContactsAsync()
        {
            // Retrieve all matching contacts
            var results = await Context.tblContacts.Where(x => !x.bDeleted && !x.bInternal).OrderBy(x => x.sContact).ToListAsync().ConfigureAwait(false);

            // Return mapped results
            return _mapper.Map<IEnumerable<Contact>>(results);
        }

        /// <summary>
        /// Returns a list of all the <see cref="Contact"/> for the specified contact ids.
        /// </summary>
        /// <param name="contactIds">Contact Ids.</param>
        /// <returns>An <see cref="IEnumerable{T}"/> of <see cref="Contact"/></returns>
        /// <seealso cref="IContactRepository.GetContactsAsync"/>
        public async Task<IEnumerable<Contact>> GetContactsAsync(IEnumerable<int> contactIds)
        {
            // The id list is turned into an IN filter on the database side. An empty list gives an
            // empty result, and deleted or internal contacts are left out even when their ids are
            // asked for.
            var results = await Context.tblContacts.Where(x => !x.bDeleted && !x.bInternal && contactIds.Contains(x.lContactID)).OrderBy(x => x.sContact).ToListAsync().ConfigureAwait(false);

            // Return mapped results
            return _mapper.Map<IEnumerable<Contact>>(results);
        }

        /// <summary>
        /// Returns a list of all the <see cref="Contact"/> with the users collection.
        /// </summary>
        /// <returns>An <see cref="T:IEnumerable{Contact}"/> of <see cref="Contact"/>.</returns>
        /// <seealso cref="M:RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts.IContactRepository.GetAllContactsWithUsersAsync"/>
        public async Task<IEnumerable<Contact>> GetAllContactsWithUsersAsync()
        {
            // Retrieve all matching contacts
            var results = await Context.tblContacts.Where(x => !x.bDeleted && !x.bInternal).Include(x => x.Users)
                .OrderBy(x => x.sContact).ToListAsync().ConfigureAwait(false);

            // Map results
            return results.Select(x =>
            {
                // This builds the contact by hand rather than through the mapper, so the list of
                // users can be filled from the included Users collection. Status takes
                // lStatusID.Value, so a row whose status is null throws here instead of being
                // skipped.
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
                    Status = (C.StatusState)x.lStatusID.Value,
                    Street = x.sAddress,
                    Town = x.sTown,
                    Updated = x.dtUpdate,
                    UpdatedUserId = x.lUpdateUserID
                };

                // Add the associated users
                contact.Users.AddRange(x.Users.Where(y => !y.bDeleted && !y.bInternal).Select(y => y.lUserID));

                // The Select is deferred, so these Contact objects are built each time the
                // returned sequence is enumerated. Every pass makes new instances, and changes
                // made to one pass do not show in the next.
                return contact;
            });
        }

        /// <summary>
        /// Returns a list of all the deleted <see cref="Contact"/> with the users collection.
        /// </summary>
        /// <returns>An <see cref="T:IEnumerable{Contact}"/> of <see cref="Contact"/>.</returns>
        /// <seealso cref="M:RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts.IContactRepository.GetAllDeletedContactsWithUsersAsync"/>
        public async Task<IEnumerable<Contact>> GetAllDeletedContactsWithUsersAsync()
        {
            // Retrieve all matching contacts
            var results = await Context.tblContacts.Where(x => x.bDeleted && !x.bInternal).Include(x => x.Users)
                .OrderBy(x => x.sContact).ToListAsync().ConfigureAwait(false);

            // Return mapped results
            return _mapper.Map<IEnumerable<Contact>>(results);
        }

        /// <summary>
        /// Returns specific <see cref="Contact"/> for the specified identifier.
        /// </summary>
        /// <param name="contactId">Contact Id.</param>
        /// <returns>The <see cref="Contact"/>.</returns>
        /// <seealso cref="M:RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts.IContactRepository.GetContactByIdAsync"/>
        public async Task<Contact> GetContactByIdAsync(int contactId)
        {
            // Retrieve matching contact
            var tblContactDetails =
                await Context.tblContacts.Include(x => x.Users).SingleOrDefaultAsync(x => x.lContactID == contactId).ConfigureAwait(false);

            // No matching contact
            if (tblContactDetails == null)
                return null;

            // Retrieve updated user for contact
            var updatedUser = await Context.tblUsers
                .SingleOrDefaultAsync(x => x.lUserID == tblContactDetails.lUpdateUserID).ConfigureAwait(false);

            // Create the contact
            var result = new Contact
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
                Status = (C.StatusState)tblContactDetails.lStatusID.Value,
                Street = tblContactDetails.sAddress,
                Town = tblContactDetails.sTown,
                Updated = tblContactDetails.dtUpdate,
                UpdatedUser = updatedUser?.sName ?? ""
            };

            // Check for User Associations
            result.Users.AddRange(tblContactDetails.Users.Where(x => !x.bDeleted).Select(y => y.lUserID));

            // Return contact
            return result;
        }

        /// <summary>
        /// Returns specific <see cref="Contact"/> for the specified user identifier.
        /// </summary>
        /// <param name="userId">User Id.</param>
        /// <returns>The <see cref="Contact"/>.</returns>
        /// <seealso cref="M:RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts.IContactRepository.GetContactByUserIdAsync"/>
        public async Task<Contact> GetContactByUserIdAsync(int userId)
        {
            // Retrieve matching contact
            var tblContactDetails =
                    await Context.tblContacts.Include(x => x.Users).Join(Context.tblUsers, contact => contact.lContactID, user => user.lContactID, (contact, user) => new { tblContact = contact, tblUser = user }).SingleOrDefaultAsync(x => x.tblUser.lUserID == userId && !x.tblContact.bDeleted && !x.tblUser.bDeleted)
                        .ConfigureAwait(false);

            // No matching contact
            if (tblContactDetails == null)
                return null;

            // Create the contact
            var result = new Contact
            {
                Id = tblContactDetails.tblContact.lContactID,
                Comments = tblContactDetails.tblContact.sComment,
                Country = tblContactDetails.tblContact.sCountry,
                County = tblContactDetails.tblContact.sCounty,
                Emails = tblContactDetails.tblContact.sEmail,
                Mobile = tblContactDetails.tblContact.sMobile,
                Name = tblContactDetails.tblContact.sContact,
                Phone = tblContactDetails.tblContact.sPhone,
                PostCode = tblContactDetails.tblContact.sPostCode,
                Status = (C.StatusState)tblContactDetails.tblContact.lStatusID.Value,
                Street = tblContactDetails.tblContact.sAddress,
                Town = tblContactDetails.tblContact.sTown,
                Updated = tblContactDetails.tblContact.dtUpdate,
                UpdatedUser = (await Context.tblUsers.SingleOrDefaultAsync(x => x.lUserID == tblContactDetails.tblContact.lUpdateUserID).ConfigureAwait(false))?.sName ?? ""
            };

            // Check for User Associations
            result.Users.AddRange(tblContactDetails.tblContact.Users.Where(x => !x.bDeleted).Select(y => y.lUserID));

            // Return contact
            return result;
        }

        /// <summary>
        /// Adds a new contact to the data source.
        /// </summary>
        /// <param name="contact">Contact object.</param>
        /// <param name="userPrincipalities">The user principalities.</param>
        /// <returns>The contact identifier.</returns>
        /// <seealso cref="M:RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts.IContactRepository.AddContactAsync"/>
        public Task<int> AddContactAsync(Contact contact, UserPrincipalities userPrincipalities)
        {
            // Run as an asynchronous task
            return AsyncHelper.Async(() =>
            {
                // Perform addition for the contact
                return Context.SaveContact(contact.Id, contact.Name, contact.Street,
                    contact.Town, contact.County, contact.Country,
                    contact.PostCode, contact.Emails, contact.Phone,
                    contact.Mobile, contact.Comments, userPrincipalities.GetUpdateDesktopUserId(), null);
            }); ;
        }

        /// <summary>
        /// Deletes the contact identified by the specified identifier.
        /// </summary>
        /// <param name="contactId">Contact Id.</param>
        /// <param name="userPrincipalities">The user principalities.</param>
        /// <returns>An empty <see cref="Task"/>.</returns>
        /// <seealso cref="M:RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts.IContactRepository.DeleteContactAsync"/>
        public async Task DeleteContactAsync(int contactId, UserPrincipalities userPrincipalities)
        {
            // Retrieve matching contact
            var tblContact = await Context.tblContacts.Where(x => x.lContactID == contactId).SingleOrDefaultAsync().ConfigureAwait(false);

            // Modify fields
            tblContact.lStatusID = (byte)1;
            // Deleting marks the row through status 1 and stamps who changed it and when; the row
            // itself is kept so that RestoreContactAsync can bring it back. The favourites entry
            // is removed only after SaveChangesAsync returns, so a failed save leaves the
            // favourites untouched.
            tblContact.lUpdateUserID = (int)userPrincipalities.GetUpdateDesktopUserId();
            tblContact.dtUpdate = DateTime.Now;

            // Execute change for the contact
            await Context.SaveChangesAsync().ConfigureAwait(false);

            // Remove from favourite list
            Context.RemoveFromFavourites("CNTCT", contactId);
        }

        /// <summary>
        /// Restores a contact identified by the specified identifier.
        /// </summary>
        /// <param name="contactId">Contact Id.</param>
        /// <param name="userPrincipalities">The user principalities.</param>
        /// <returns>An empty <see cref="Task"/>.</returns>
        /// <seealso cref="M:RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts.IContactRepository.RestoreContactAsync"/>
        public async Task RestoreContactAsync(int contactId, UserPrincipalities userPrincipalities)
        {
            // Retrieve matching contact
            var tblContact = await Context.tblContacts.Where(x => x.lContactID == contactId).SingleOrDefaultAsync().ConfigureAwait(false);

            // Modify fields
            tblContact.lStatusID = (byte)0;
            // Restoring puts status back to 0 and stamps the user and time the same way
            // DeleteContactAsync does, so the update fields always show the last of the two
            // actions. Nothing is added back to favourites here; a restored contact has to be
            // added again.
            tblContact.lUpdateUserID = (int)userPrincipalities.GetUpdateDesktopUserId();
            tblContact.dtUpdate = DateTime.Now;

            // Execute change for the contact
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Updates the contact the specified identifier.
        /// </summary>
        /// <param name="contact">Contact object.</param>
        /// <param name="userPrincipalities">The user principalities.</param>
        /// <returns>The contact identifier.</returns>
        /// <seealso cref="M:RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts.IContactRepository.UpdateContactAsync"/>
        public Task<int> UpdateContactAsync(Contact contact, UserPrincipalities userPrincipalities)
        {
            // Run as an asynchronous task
            return AsyncHelper.Async(() =>
            {
                // Perform update for the contact
                return Context.SaveContact(contact.Id, contact.Name, contact.Street,
                    contact.Town, contact.County, contact.Country,
                    contact.PostCode, contact.Emails, contact.Phone,
                    contact.Mobile, contact.Comments, userPrincipalities.GetUpdateDesktopUserId(), null);
            });
        }

        /// <summary>
        /// Returns specific <see cref="Contact"/> for the specified name.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <returns>The <see cref="Contact"/>.</returns>
        /// <seealso cref="IContactRepository.GetContactByNameAsync"/>
        public async Task<Contact> GetContactByNameAsync(string name)
        {
            // Contact to return
            Contact contact = null;

            // Get result from the database
            var tblContact = await
                Context.tblContacts.Where(x => x.sContact.Trim() == name).FirstOrDefaultAsync().ConfigureAwait(false);

            // A name with no match returns null rather than throwing. The stored name is trimmed
            // before the compare but the argument is not, so a name passed with leading or
            // trailing spaces never matches. When several rows share the name, the first one
            // returned wins, since no order is given.
            if (tblContact != null)
            {
                // Unlike the lookups by id and by user, this maps with AutoMapper, so Users and
                // UpdatedUser are filled only as far as the mapping profile fills them.
                contact = _mapper.Map<Contact>(tblContact);
            }

            // Return result
            return contact;
        }

        /// <summary>
        /// Retrieves the users list for the contact identified by the specified contact id.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        /// <returns>The <see cref="T:IEnumerable{KeyValuePair{int,string}}"/> filled with users.</returns>
        /// <seealso cref="M:RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts.IContactRepository.GetUsersAsync"/>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetUsersAsync(int contactId)
        {
            // Run as an asynchronous task
            return AsyncHelper.Async(() =>
            {
                // Perform the retrieval of the users
                var users = Context.GetUsersForContact(contactId);

                // Run the the mapping process
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(users);
            });
        }

        /// <summary>
        /// Retrieves a collection of <see cref="AssociatedObject"/> from the data source as an asynchronous <see cref="Task"/>.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        /// <returns>A collection of <see cref="T:AssociatedObject"/></returns>
        /// <seealso cref="M:RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts.IContactRepository.GetAssociationsAsync(System.Int32)"/>
        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int contactId)
        {
            // The stored procedure call is synchronous, so it is wrapped in AsyncHelper to give
            // callers a Task. The mapping runs inside the same delegate, so the results are read
            // and mapped before the Task completes.
            return AsyncHelper.Async(() =>
            {
                // The contact id is passed straight through. Which kinds of linked record come
                // back is decided by GetContactAssociations, not by this repository.
                var results = Context.GetContactAssociations(contactId);

                // The result is mapped to AssociatedObject while the context call's results are
                // still in scope. Each row becomes one associated object.
                return _mapper.Map<IEnumerable<AssociatedObject>>(results);
            });
        }

        /// <summary>
        /// Refreshes the contacts of the users.
        /// </summary>
        /// <returns>An empty <see cref="Task"/>.</returns>
        /// <seealso cref="M:RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts.IContactRepository.RefreshUserContactsAsync"/>
        public Task RefreshUserContactsAsync()
        {
            // Run as an asynchronous task
            return AsyncHelper.Async(() =>
            {
                // Perform the refresh of the user contacts
                Context.RefreshUserContacts();
            });
        }
        #endregion      
    }
}
