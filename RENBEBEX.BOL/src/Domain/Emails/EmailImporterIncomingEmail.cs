using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Emails
{
    /// <summary>
    /// EmailImporterIncomingEmail class
    /// </summary>
    public class EmailImporterIncomingEmail
    {
        /// <summary>
        /// Gets and sets Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets and sets Message received date
        /// </summary>
        public DateTime? Received { get; set; }

        /// <summary>
        /// Gets and sets Message received from e-mail address
        /// </summary>
        public string Sender { get; set; }

        /// <summary>
        /// Gets and sets Message subject
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Gets and sets Whether the body is html if yes IsHTMLEmail = true else false
        /// </summary>
        public bool IsHTMLEmail { get; set;}

        /// <summary>
        /// Gets and sets Message body
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// Gets and sets the attachments.
        /// </summary>
        /// <value>The attachments.</value>
        public ICollection<KeyValuePair<int, string>> Attachments { get; } = new List<KeyValuePair<int, string>>();

        /// <summary>
        /// Gets and sets Message processing state
        /// </summary>
        public bool IsProcessed { get; set; }

        /// <summary>
        /// Gets and  sets The message unique id
        /// </summary>
        public string Uid { get; set; }

        /// <summary>
        /// Gets and sets The number of matched rules by email
        /// </summary>
        public int NumberOfMatchedRules { get; set; }

        /// <summary>
        /// Gets and sets the matched rules string
        /// </summary>
        public ICollection<string> MatchedRules { get; } = new List<string>();

        /// <summary>
        /// Gets or sets a value indicating whether if email matches rules or not
        /// </summary>
        /// <value><c>true</c> if [if email matches rules or not]; otherwise, <c>false</c>.</value>
        public bool MatchesRules { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the email processed successful.
        /// </summary>
        /// <value><c>true</c> if successful; otherwise, <c>false</c>.</value>
        public bool IsSuccessful { get; set; }
    }
}
