/*
 * A mutable key/value pair with a Disabled flag, which is false when the constructor omits it.
 */
namespace RENBEBEX.BOL.Domain
{
    public class DisabledKeyValuePair<TKey, TValue>
    {
        public TKey Key { get; set; }
        public TValue Value { get; set; }
        public bool Disabled { get; set; }

        public DisabledKeyValuePair(TKey key, TValue value, bool disabled = false)
        {
            Key = key;
            Value = value;
            Disabled = disabled;
        }
    }
}
