/*
 * Wraps an ActivationStatus that is set once in the constructor and read through State.
 */
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.BOL.Domain.Security
{
    public class ActivationResult
    {
        public ActivationResult(ActivationStatus activationStatus)
        {
            State = activationStatus;
        }

        public ActivationStatus State { get; }
    }
}
