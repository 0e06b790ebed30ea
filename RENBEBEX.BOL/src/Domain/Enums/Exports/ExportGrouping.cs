namespace RENBEBEX.BOL.Domain.Enums.Exports;

/// <summary>
/// Implicit values from zero; Standard is the default grouping.
/// </summary>
public enum ExportGrouping
{
    Standard,
    Custom,
    TableBuilder,
    // The grouping the web app's scheduled-task export list (ScheduledTaskApiController) leaves out; stored value unknown, numbered after the existing ones.
    Assessment,
    // The grouping whose export the web app (Selections/SelectionController) writes in the caller's culture, with the culture
    // in the file name; stored value unknown, numbered after the existing ones.
    Cultural
}
