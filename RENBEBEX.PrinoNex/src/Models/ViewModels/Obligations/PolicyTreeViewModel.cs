/*
 * Holds just a database id and a pass-through flag.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Obligations
{
    public class PolicyTreeViewModel
    {
        public int DatabaseId { get; set; }

        public bool IsPassthrough { get; set; }
    }
}
