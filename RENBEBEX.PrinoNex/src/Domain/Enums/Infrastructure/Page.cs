/*
 * Names pages by value; it currently declares only an obligation page.
 */
namespace RENBEBEX.PrinoNex.Domain.Enums.Infrastructure
{
    public enum Page
    {
        Obligation
    }
}
