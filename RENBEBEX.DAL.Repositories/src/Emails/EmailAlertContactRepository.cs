/*
 * Reads, adds and removes the contacts linked to an email alert. Each method runs one
 * DataDBContext call inside AsyncHelper.Async, and reads map the returned rows to
 * EmailAlertContact objects with AutoMapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Emails;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Emails
{
    public class EmailAlertContactRepository : BaseRepository, IEmailAlertContactRepository
    {
        private readonly IMapper _mapper;

        public EmailAlertContactRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// The result is whatever the mapper builds from the rows that GetEmailAlertContacts
        /// returns for emailAlertId; no filtering or ordering happens here.
        /// </summary>
        public Task<IEnumerable<EmailAlertContact>> GetForAsync(int emailAlertId)
        {
            return AsyncHelper.Async(() =>
            {
                var contacts = Context.GetEmailAlertContacts(emailAlertId);
                return _mapper.Map<IEnumerable<EmailAlertContact>>(contacts);
            });
        }

        public Task RemoveAsync(int emailAlertId, int contactId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveEmailAlertContact(emailAlertId, contactId);
            });
        }

        public Task AddAsync(int emailAlertId, EmailAlertContact contact)
        {
            return AsyncHelper.Async(() =>
            {
                // Only ContactId and SendSMS from the domain object reach the database, and any
                // other property of contact is ignored.
                Context.AddEmailAlertContact(emailAlertId, contact.ContactId, contact.SendSMS);
            });
        }
    }
}
