/*
 * Reads the objects linked to a visit in a given culture. Also saves an uploaded file's bytes
 * against a sample id, together with its last modified time and the acting user.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordDocumentRepository
    {
        Task<IEnumerable<LinkedObject>> GetVisitLinkedObjectsAsync(int visitId, string culture);
        Task SaveVisitFileAsync(string fileName, byte[] fileData, int sampleId, System.DateTime lastModified, UserPrincipalities userPrincipalities);
    }
}
