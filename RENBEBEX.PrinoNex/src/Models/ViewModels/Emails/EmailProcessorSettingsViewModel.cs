/*
 * Wraps email AccountSettings for an edit form together with the option lists it needs.
 * Authentication types are keyed by int, while encryption types and incoming protocols are keyed
 * by byte. SameAsIncoming is a plain flag stored alongside them.
 */
using RENBEBEX.BOL.Domain.Emails;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Emails
{
    public class EmailProcessorSettingsViewModel
    {
        public AccountSettings AccountSettings { get; set; }

        public bool SameAsIncoming { get; set; }

        /// <summary>
        /// Because ApplyFormatInEditMode is set, the edit input also uses the culture's short date
        /// and short time pattern "g", so seconds are not shown.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:g}")]
        public DateTime? LocalisedDownloadFrom { get; set; }

        public IEnumerable<KeyValuePair<int, string>> IncomingAuthenticationTypes { get; set; }

        public IEnumerable<KeyValuePair<int, string>> OutgoingAuthenticationTypes { get; set; }

        public IEnumerable<KeyValuePair<byte, string>> IncomingEncryptionTypes { get; set; }

        public IEnumerable<KeyValuePair<byte, string>> OutgoingEncryptionTypes { get; set; }

        public IEnumerable<KeyValuePair<byte, string>> IncomingProtocols { get; set; }
    }
}
