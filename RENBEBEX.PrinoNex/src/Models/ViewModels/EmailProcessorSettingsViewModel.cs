/*
 * Backs an email processor settings form: account settings, a same-as-incoming flag, a local
 * download-from time, and lookups of authentication types, encryption types and protocols as key
 * and name pairs.
 */
using RENBEBEX.BOL.Domain.Emails;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

#nullable enable

namespace RENBEBEX.PrinoNex.Models.ViewModels
{
    public class EmailProcessorSettingsViewModel
    {
        public AccountSettings? AccountSettings { get; set; }

        public bool SameAsIncoming { get; set; }

        /// <summary>
        /// The {0:g} format shows the general short date and time pattern, and
        /// ApplyFormatInEditMode applies that format in edit inputs as well.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:g}")]
        public DateTime? LocalisedDownloadFrom { get; set; }

        public IEnumerable<KeyValuePair<int, string>>? IncomingAuthenticationTypes { get; set; }
        public IEnumerable<KeyValuePair<int, string>>? OutgoingAuthenticationTypes { get; set; }
        public IEnumerable<KeyValuePair<byte, string>>? IncomingEncryptionTypes { get; set; }
        public IEnumerable<KeyValuePair<byte, string>>? OutgoingEncryptionTypes { get; set; }
        public IEnumerable<KeyValuePair<byte, string>>? IncomingProtocols { get; set; }
    }
}
