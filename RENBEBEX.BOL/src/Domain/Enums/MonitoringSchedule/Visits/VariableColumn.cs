/*
 * Identifies a variable column: id, type id or sample template name.
 */
namespace RENBEBEX.BOL.Domain.Enums.MonitoringSchedule.Visits
{
    public enum VariableColumn
    {
        VariableId,
        VariableTypeId,
        SampleTemplateName
    }
}
