/*
 * Holds one static service creator, initially a DefaultServiceCreator, which can be swapped at
 * runtime.
 */
using RENBEBEX.BOL.Interfaces.Services;
using RENBEBEX.BOL.ClientData;

namespace RENBEBEX.BOL.Services.Infrastructure
{
    public static class ServiceLocator
    {
        public static ICreateServices Current { get; private set; } = new DefaultServiceCreator();

        public static void SetServiceLocator(ICreateServices serviceCreator)
        {
            Current = serviceCreator;
            // Passing null restores the default, so Current is never null.
            if (Current == null)
            {
                Current = new DefaultServiceCreator();
            }
        }
    }
}
