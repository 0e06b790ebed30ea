/*
 * Describes one logged email: the object it relates to by type and id, its creation time,
 * recipients, subject and send status. Recipients and Subject are required, so every object
 * initializer must set them.
 */
using System;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Emails
{
    public class AlertRecipientLogItemResponse
    {
        public int Id { get; set; }

        public ObjectType ObjectType { get; set; }

        public int ObjectId { get; set; }

        public DateTime CreatedOn { get; set; }

        public required string Recipients { get; set; }

        public required string Subject { get; set; }

        public EmailStatus Status { get; set; }
    }
}
