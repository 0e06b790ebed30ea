/*
 * Links a named sample type and rule to an optional sample point id and its visit sample point.
 */
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;

namespace RENBEBEX.BOL.Domain.SampleTypes;

public class QacSampleType
{
    #region properties

    public int Id { get; set; }

    public string Name { get; set; } = default!;
    public int RuleId { get; set; }
    public int? SamplePointId { get; set; }

    public VisitSamplePoint? SamplePoint { get; set; }
    #endregion
}
