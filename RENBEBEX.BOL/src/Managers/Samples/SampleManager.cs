/*
 * Manages samples along with their documents, barcodes and object-log entries. Reads attach
 * documents from the document manager and barcodes from the barcode repository. Updates save the
 * sample, pass its document ids on, prune stored barcodes and then log the change. Creation by
 * reference reuses an existing sample's id, and only a newly created sample is logged.
 */
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Samples;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Managers.Samples;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Samples;
using RENBEBEX.BOL.Extensions;

using System.Linq;

namespace RENBEBEX.BOL.Managers.Samples
{
    public class SampleManager : ISampleManager
    {
        private readonly ISampleRepository _sampleRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly ISampleBarcodeRepository _sampleBarcodeRepository;
        private readonly IDocumentManager _documentManager;

        public SampleManager(
            ISampleRepository sampleRepository,
            IObjectLogRepository objectLogRepository,
            ISampleBarcodeRepository sampleBarcodeRepository,
            IDocumentManager documentManager)
        {
            _sampleRepository = sampleRepository;
            _objectLogRepository = objectLogRepository;
            _sampleBarcodeRepository = sampleBarcodeRepository;
            _documentManager = documentManager;
        }

        public async Task<int> CheckAndCreateAsync(string sampleReference, UserPrincipalities userPrincipalities)
        {
            // Looks the reference up first so that an existing sample is reused. Only when none
            // exists does it create one and log CreatedManually. A second call with the same
            // reference returns the same id and adds no log entry.
            var sample = await _sampleRepository.GetBySampleReferenceAsync(sampleReference).ConfigureAwait(false);
            int sampleId;
            if (sample == null)
            {
                sampleId = await _sampleRepository.CheckAndCreateAsync(sampleReference, userPrincipalities).ConfigureAwait(false);

                await _objectLogRepository.AddAsync(ObjectType.Sample, sampleId, Domain.Enums.Objects.LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);
            }
            else
            {
                sampleId = sample.Id;
            }

            return sampleId;
        }

        public async Task DeleteAsync(int sampleId, UserPrincipalities userPrincipalities)
        {
            // Deletes before logging, so a delete that throws writes no Deleted entry. The log
            // entry still refers to the removed id.
            await _sampleRepository.DeleteAsync(sampleId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Sample, sampleId, Domain.Enums.Objects.LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
        }

        public Task<string> GenerateSampleReferenceAsync()
        {
            return _sampleRepository.GenerateReferenceAsync();
        }

        public async Task<Sample?> GetAsync(int sampleId)
        {
            var sample = await _sampleRepository.GetAsync(sampleId).ConfigureAwait(false);
            // Documents and barcodes are appended only when the sample exists. They are added to
            // whatever the loaded lists already contain.
            if (sample != null)
            {
                sample.Documents.AddRange(await _documentManager.GetByIdAndTypeAsync(sampleId, ObjectType.Sample).ConfigureAwait(false));
                sample.Barcodes.AddRange(await _sampleBarcodeRepository.GetForAsync(sampleId).ConfigureAwait(false));
            }
            return sample;
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetByPartialSampleReferenceAsync(string searchString, int maxResults)
        {
            return _sampleRepository.GetByPartialSampleReferenceAsync(searchString, maxResults);
        }

        public Task<Sample?> GetBySampleReferenceAsync(string sampleReference)
        {
            return _sampleRepository.GetBySampleReferenceAsync(sampleReference);
        }

        public async Task<int> UpdateAsync(Sample sample, UserPrincipalities userPrincipalities)
        {
            // Steps run in this order: the sample is saved, the ids on sample.Documents go to the
            // document manager's association update, stored barcodes missing from sample.Barcodes
            // are removed, and then Changed is logged. The returned id is sample.Id, not a value
            // from the repository.
            await _sampleRepository.UpdateAsync(sample, userPrincipalities).ConfigureAwait(false);

            // This is a lazy projection that the document manager consumes. An empty Documents
            // list passes an empty sequence.
            var documentIds = sample.Documents.Select(document => document.Id);
            await _documentManager.UpdateAssociatedDocumentsAsync(documentIds, sample.Id, ObjectType.Sample).ConfigureAwait(false);
            await UpdateBarcodesAsync(sample).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Sample, sample.Id, Domain.Enums.Objects.LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);

            return sample.Id;
        }

        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int sampleId)
        {
            return _sampleRepository.GetAssociationsAsync(sampleId);
        }

        // Private Methods

        private async Task UpdateBarcodesAsync(Sample sample)
        {
            // This step only removes barcodes. Each stored barcode whose Key is absent from
            // sample.Barcodes is deleted, one call at a time. For example, stored keys 4, 7 and 9
            // with sample keys 4 and 9 remove 7. An empty sample.Barcodes removes every stored
            // barcode.
            var barcodes = await _sampleBarcodeRepository.GetForAsync(sample.Id).ConfigureAwait(false);

            foreach (var barcode in barcodes.Where(x => !sample.Barcodes.Any(y => y.Key == x.Key)))
            {
                await _sampleBarcodeRepository.RemoveAsync(barcode.Key).ConfigureAwait(false);
            }
        }
    }
}
