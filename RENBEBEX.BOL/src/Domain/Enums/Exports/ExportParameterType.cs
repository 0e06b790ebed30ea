/*
 * Kind of source an export is built from, such as a selection or grid.
 */
namespace RENBEBEX.BOL.Domain.Enums.Exports;

public enum ExportParameterType
{
    Selection,
    Grid,
    List,
    VisitRecord,
    VisitRecordPlan,
    VisitRecordCompleteness,
    Batch
}
