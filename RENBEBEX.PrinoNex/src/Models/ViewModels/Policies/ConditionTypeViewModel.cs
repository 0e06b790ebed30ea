/*
 * Carries a condition type's id and name, passthrough and manager flags, and a database id.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Policies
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
