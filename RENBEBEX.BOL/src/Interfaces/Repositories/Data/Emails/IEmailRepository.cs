/*
 * Contract for emails: outgoing emails within a date range, one email by id, creating an email
 * tied to an object, and listing placeholders for an object type.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Enums;
using RENBEBEX.DAL.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.DAL.Entities.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Emails
{
    public interface IEmailRepository
    {
        Task<IEnumerable<OutgoingEmail>> GetAsync(DateTime startDate, DateTime endDate);
        Task<Email> GetAsync(int id);
        Task<int> CreateAsync(Email email, ObjectType objectType, int objectId, bool isHtml, int? emailAlertId);
        /// <summary>
        /// defaultText is nullable, so placeholders can be requested without naming a default
        /// template.
        /// </summary>
        Task<IEnumerable<EmailPlaceholder>> GetEmailPlaceholdersAsync(ObjectType objectType, DefaultEmailTemplate? defaultText);
    }
}
