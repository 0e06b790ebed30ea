/*
 * Carries one contact's full detail: name, postal address, emails, phone numbers, comments and a
 * StatusState, plus the members inherited from StandardEntityResponse. Every member is a plain
 * settable auto-property except Users, which is get-only and starts as an empty list of ints.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Contacts
{
    /// <summary>
    /// Response body containing contact information
    /// </summary>
    public class ContactDetailResponse : StandardEntityResponse
    {
        public int Id
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Street
        {
            get;
            set;
        }

        public string Town
        {
            get;
            set;
        }

        public string County
        {
            get;
            set;
        }

        public string Country
        {
            get;
            set;
        }

        public string PostCode
        {
            get;
            set;
        }

        public string Emails
        {
            get;
            set;
        }

        public string Phone
        {
            get;
            set;
        }

        public string Mobile
        {
            get;
            set;
        }

        public string Comments
        {
            get;
            set;
        }

        public StatusState Status
        {
            get;
            set;
        }

        /// <summary>
        /// Get-only and typed IEnumerable&lt;int&gt;, so it cannot be reassigned and offers no Add;
        /// it begins as the empty List from the initializer rather than null.
        /// </summary>
        public IEnumerable<int> Users { get; } = new List<int>();
    }
}
