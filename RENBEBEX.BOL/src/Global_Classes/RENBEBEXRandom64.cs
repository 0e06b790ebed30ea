// Stand-in for the super-user password generator, which is not in this code base. It makes no
// password: it refuses, so the daily super-user password cannot be made here.
using System;

namespace RENBEBEX.BOL.Global_Classes
{
    /// <summary>
    /// Stand-in for the generator the daily super-user password is drawn from; it always refuses.
    /// </summary>
    public class RENBEBEXRandom64
    {
        public RENBEBEXRandom64(int seed)
        {
            throw new NotSupportedException("The super-user password cannot be made here: its generator is not in this code base.");
        }

        public int NextRand()
        {
            throw new NotSupportedException("The super-user password cannot be made here: its generator is not in this code base.");
        }
    }
}
