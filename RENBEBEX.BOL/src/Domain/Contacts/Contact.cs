/*
 * A contact record: a name, postal fields, emails held in one string, phone and mobile numbers,
 * comments, the last update time and user, and a status. The ids of linked users sit in a get-only
 * list that starts empty, so callers add to it rather than replace it.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Extensions;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Contacts
{
    public class Contact
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Street { get; set; }
        public string Town { get; set; }
        public string County { get; set; }
        public string Country { get; set; }
        public string PostCode { get; set; }
        public string Emails { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string Comments { get; set; }
        public DateTime Updated { get; set; }
        public int? UpdatedUserId { get; set; }
        public string UpdatedUser { get; set; }
        public StatusState Status { get; set; }
        public ICollection<int> Users { get; } = new List<int>();
    }
}
