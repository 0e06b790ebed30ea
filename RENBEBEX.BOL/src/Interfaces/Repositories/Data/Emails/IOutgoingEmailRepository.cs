namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Emails
{
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using RENBEBEX.BOL.Domain.Emails;
	using RENBEBEX.BOL.Domain.Enums.Emails;
	using RENBEBEX.BOL.Domain.Enums.Objects;
	using RENBEBEX.DAL.Entities.Emails;

    /// <summary>
    /// Declares storage for outgoing emails: listing by date range, lookup by id, creation tied to
    /// an object, and the placeholders available per object type.
    /// </summary>
    public interface IOutgoingEmailRepository
    {
        Task<IEnumerable<OutgoingEmail>> GetAsync(DateTime startDate, DateTime endDate);

        Task<OutgoingEmail> GetAsync(int id);

        /// <summary>
        /// Ties the email to one object by type and id, marks it as HTML or plain, optionally links
        /// an email alert, and returns an int.
        /// </summary>
        Task<int> CreateAsync(OutgoingEmail email, ObjectType objectType, int objectId, bool isHtml, int? emailAlertId);

        /// <summary>
        /// The default template is nullable, so placeholders can be requested for an object type
        /// alone.
        /// </summary>
        Task<IEnumerable<EmailPlaceholder>> GetEmailPlaceholdersAsync(
            ObjectType objectType,
            DefaultEmailTemplate? defaultText);
    }
}
