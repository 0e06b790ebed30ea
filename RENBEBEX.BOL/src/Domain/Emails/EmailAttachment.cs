/*
 * Describes an email attachment by id, file name and size in KB, and can return its content as
 * Base64.
 */
using System;

namespace RENBEBEX.BOL.Domain.Emails
{
    public class EmailAttachment
    {
        private readonly byte[] _contentBytes;

        public int Id { get; set; }

        public string FileName { get; set; }

        public decimal SizeInKB { get; set; }

        public EmailAttachment()
        {

        }

        public EmailAttachment(byte[] contentBytes)
        {
            _contentBytes = contentBytes;
        }

        /// <summary>
        /// This works only on instances built with the byte-array constructor. The parameterless
        /// constructor leaves the bytes null, and Convert.ToBase64String throws
        /// ArgumentNullException on null.
        /// </summary>
        public string ContentAsBase64()
        {
            return Convert.ToBase64String(_contentBytes);
        }
    }
}
