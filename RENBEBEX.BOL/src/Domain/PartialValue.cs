using RENBEBEX.BOL.Enums;

namespace RENBEBEX.BOL.Domain
{
    /// <summary>
    /// Wraps one value of type TValue. The parameterless constructor leaves Value at
    /// default(TValue).
    /// </summary>
    public class PartialValue<TValue>
    {
        public PartialValue() { }

        public PartialValue(TValue value)
        {
            Value = value;
        }

        public TValue Value { get; set; }
    }
}
