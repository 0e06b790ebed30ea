/*
 * Carries a success flag and messages. The params array is copied into a new list.
 */
namespace RENBEBEX.BOL.Domain
{
    public class ActionResponse
    {
        public ActionResponse(bool success, params string[] messages)
        {
            Success = success;
            Messages = new List<string>(messages);
        }

        public bool Success { get; }

        public IEnumerable<string> Messages { get; }
    }
}
