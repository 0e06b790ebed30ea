/*
 * Holds a success flag, messages and a typed Result. The first constructor leaves Result at its
 * type's default value.
 */
namespace RENBEBEX.BOL.Domain
{
    public class ActionResultObject<T>
    {
        public ActionResultObject(bool success, params string[] messages)
        {
            Success = success;
            Messages = new List<string>(messages);
        }

        public ActionResultObject(bool success, T result, params string[] messages)
        {
            Success = success;
            Messages = new List<string>(messages);

            Result = result;
        }

        /// <summary>
        /// Unlike Success and Messages, Result can still be set after construction.
        /// </summary>
        public T Result { get; set; }

        public bool Success { get; }

        public IEnumerable<string> Messages { get; }
    }
}
