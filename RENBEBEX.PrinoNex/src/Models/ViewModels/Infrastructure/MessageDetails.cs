/*
 * Pairs a message text with its output type.
 */
using RENBEBEX.PrinoNex.Domain.Enums.Infrastructure;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Infrastructure
{
    public class MessageDetails
    {
        public MessageDetails()
        {
            // Set in the constructor so that every new message starts as Normal, whichever member
            // is the enum's default.
            OutputType = MessageOuputType.Normal;
        }

        public string Message { get; set; }

        public MessageOuputType OutputType { get; set; }
    }
}
