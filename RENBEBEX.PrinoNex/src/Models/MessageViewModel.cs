using RENBEBEX.PrinoNex.Models.Enums;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models
{
    public class MessageDetails
    {
        /// <summary>
        /// Messages use the Normal output type unless set otherwise.
        /// </summary>
        public MessageDetails()
        {
            OutputType = MessageOuputType.Normal;
        }

        public string Message { get; set; }

        public MessageOuputType OutputType { get; set; }
    }

    public class MessageViewModel
    {
        /// <summary>
        /// Starts with an empty message list and EmbedMessage set to true, so messages can be added
        /// straight away.
        /// </summary>
        public MessageViewModel()
        {
            Messages = new List<MessageDetails>();
            EmbedMessage = true;
        }

        public string PageTitle { get; set; }

        public bool AddTryAgainLink { get; set; }

        public string Title { get; set; }

        public List<MessageDetails> Messages { get; set; }

        public string MessageType { get; set; }

        public bool EmbedMessage { get; set; }
    }
}
