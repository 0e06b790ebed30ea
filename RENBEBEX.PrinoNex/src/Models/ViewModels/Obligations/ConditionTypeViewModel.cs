/*
 * Identifies one condition type by id and name, together with the database id and the pass-through
 * and manager flags.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Obligations
{
    public class ConditionTypeViewModel
    {
        public int ConditionTypeId { get; set; }

        public string ConditionTypeName { get; set; }

        public bool IsPassthrough { get; set; }

        public int DatabaseId { get; set; }

        public bool IsManager { get; set; }
    }
}
