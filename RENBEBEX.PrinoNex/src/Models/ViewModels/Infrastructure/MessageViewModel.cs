using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Infrastructure
{
    public class MessageViewModel
    {
        /// <summary>
        /// Gets or sets the title to be shown to the user
        /// </summary>
        public string PageTitle
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the flag value indicating whether the "Try again" link should be shown or not
        /// </summary>
        public bool AddTryAgainLink
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the title to be shown to the user
        /// </summary>
        public string Title
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the list of messages that would be shown to the end user
        /// </summary>
        public List<MessageDetails> Messages
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the message type
        /// </summary>
        public string MessageType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the flag
        /// </summary>
        public bool EmbedMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Messages starts as an empty list so callers can add to it without a null check, and
        /// EmbedMessage defaults to true.
        /// </summary>
        public MessageViewModel()
        {
            Messages = new List<MessageDetails>();
            EmbedMessage = true;
        }
    }
}
