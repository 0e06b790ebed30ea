/*
 * Declares an exception type with the usual three constructors, each passing its message and inner
 * exception straight to Exception.
 */
namespace RENBEBEX.BOL.Domain.Calculations
{
    public class FactorGridException : Exception
    {
        public FactorGridException()
        {
        }

        public FactorGridException(string message) : base(message)
        {
        }

        public FactorGridException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
