/*
 * Page names used, with a database id, as keys for stored page state.
 */
namespace RENBEBEX.PrinoNex.Domain.Enums
{
    public enum Page
    {
        Obligation,
    }
}
