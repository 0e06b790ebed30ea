/*
 * Holds one stored email's content and metadata as LoadEmail reads it from the database.
 */
using System;

namespace RENBEBEX.MP5Email
{
    /// <summary>
    /// The long properties are filled from int columns in LoadEmail.
    /// </summary>
    internal class Email
    {
        public long Id { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public DateTime Created { get; set; }
        public long ObjectTypeId { get; set; }
        public long ObjectId { get; set; }
        public bool IsHTMLEmail { get; set; }
        public long EmailAlertId { get; set; }
    }
}
