/*
 * Holds the state of one sample at a point on a visit: ids, status, taken flag, assignment
 * details, container code, sample type, site name, reference, ordering and comment.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordSamplePointStatusResult
    {
        public int       lVisitRecordId      { get; set; }
        public int       lSamplePointId      { get; set; }
        public int       lSampleStatus       { get; set; }
        public int       lSampleId           { get; set; }
        public bool      bSampleTaken        { get; set; }
        /// <summary>
        /// lContactId and dtAssigned are nullable, so both may be absent; the strings that follow
        /// start null until set.
        /// </summary>
        public int?      lContactId          { get; set; }
        public DateTime? dtAssigned          { get; set; }
        public string    sContainerCode      { get; set; } = null!;
        public int       lSampleTypeId       { get; set; }
        public string    sSiteLongName       { get; set; } = null!;
        public string    sSampleRef          { get; set; } = null!;
        public int       lOrder              { get; set; }
        public string    sComment            { get; set; } = null!;
    }
}
