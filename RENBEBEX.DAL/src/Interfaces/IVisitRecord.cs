/*
 * Read-only view of a visit's planned and actual dates and its status.
 */
namespace RENBEBEX.DAL.Interfaces;

public interface IVisitRecord
{
    DateTime? dtPlanned { get; }
    DateTime? dtActual { get; }
    int? lStatus { get; }
    string? sStatus { get; }
}
