/*
 * Positions 0–2 for variable ID, variable type ID and sample template name.
 */
namespace RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.Visits;

public enum VariableColumn
{
    VariableId = 0,
    VariableTypeId = 1,
    SampleTemplateName = 2
}
