using AutoMapper;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Samples;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Samples;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Samples
{
	/// <summary>
	/// Repository for lab samples; every call runs a single database routine on the lazily created
	/// context and maps the result to domain types.
	/// </summary>
	public class SampleRepository : BaseRepository, ISampleRepository
	{
		private readonly IMapper _mapper;

		public SampleRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
		{
			_mapper = mapper;
		}

		/// <summary>
		/// Checks for the existence of a sample with the specified reference and if it is not found, creates a new sample with the specified reference within the database.
		/// </summary>
		/// <param name="sampleReference">The value of the reference for the sample.</param>
		/// <param name="userPrincipalities">The principalities of the user.</param>
		/// <returns>The unique identifier of the newly created or found sample.</returns>
		public Task<int> CheckAndCreateAsync(string sampleReference, UserPrincipalities userPrincipalities)
		{
			// The reference lookup and the create happen inside one database call, so an existing
			// sample with this reference is returned rather than duplicated.
			return AsyncHelper.Async(() => Context.CheckCreateSample(sampleReference, userPrincipalities.GetUpdateDesktopUserId()));
		}

		/// <summary>
		/// Re-syncs the specified sample with the specified import data.
		/// </summary>
		/// <param name="sampleId">The unique identifier of the sample.</param>
		/// <param name="importDataId">The unique identifier of the import to use to re-sync.</param>
		/// <returns>The synchronous task.</returns>
		public Task ResyncImportDataAsync(int sampleId, long importDataId)
		{
			// Zero is passed for the middle argument so only the import data identifier drives the
			// re-sync.
			return AsyncHelper.Async(() => Context.ResyncSampleWithData(sampleId, 0, importDataId));
		}

		/// <summary>
		/// Deletes the specified sample from the database.
		/// </summary>
		/// <param name="id">The unique identifier of the sample.</param>
		/// <param name="userPrincipalities">The user principalities defining the user attempting the delete.</param>
		/// <returns>The synchronous task.</returns>
		public Task DeleteAsync(int id, UserPrincipalities userPrincipalities)
		{
			// The acting user's desktop id goes with the delete so the database routine receives
			// who removed the sample.
			return AsyncHelper.Async(() => Context.DeleteSample(id, userPrincipalities.GetUpdateDesktopUserId()));
		}

		/// <summary>
		/// Generates the next available sample reference number.
		/// </summary>
		/// <returns>The next free sample reference number.</returns>
		public Task<string> GenerateReferenceAsync()
		{
			return AsyncHelper.Async(() => Context.GenerateSampleReference());
		}

		/// <summary>
		/// Gets the specified sample from the database.
		/// </summary>
		/// <param name="id">The unique identifier of the sample to retrieve.</param>
		/// <returns>The sample of work that was retrieved.</returns>
		public Task<Sample> GetAsync(int id)
		{
			return AsyncHelper.Async(() =>
			{
				var result = Context.GetSample(id);
				// The raw routine result is mapped here, so a sample not found depends on how the
				// mapper treats that result.
				return _mapper.Map<Sample>(result);
			});
		}

		/// <summary>
		/// Gets the specified samples from the database.
		/// </summary>
		/// <param name="searchString">The search string to search on.</param>
		/// <param name="maxResults">The maximum number of results to retrieve.</param>
		/// <returns>The identifiers and references of the samples that were retrieved.</returns>
		public Task<IEnumerable<KeyValuePair<int, string>>> GetByPartialSampleReferenceAsync(string searchString, int maxResults)
		{
			return AsyncHelper.Async(() =>
			{
				// The search string and row cap go to the database unchanged; no trimming or
				// bounds check happens here.
				var results = Context.GetSampleByPartialSampleReference(searchString, maxResults);
				return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
			});
		}

		/// <summary>
		/// Gets the specified sample from the database based on the reference value.
		/// </summary>
		/// <param name="sampleReference">The unique reference of the sample to retrieve.</param>
		/// <returns>The sample of work that was retrieved.</returns>
		public Task<Sample> GetBySampleReferenceAsync(string sampleReference)
		{
			return AsyncHelper.Async(() =>
			{
				var result = Context.GetSampleBySampleReference(sampleReference);
				return _mapper.Map<Sample>(result);
			});
		}

		/// <summary>
		/// Updates the specified sample within the database.
		/// </summary>
		/// <param name="sample">The details of the sample to be updated.</param>
		/// <param name="userPrincipalities">The user principalities defining the user attempting the update.</param>
		/// <returns>The synchronous task.</returns>
		public Task UpdateAsync(Sample sample, UserPrincipalities userPrincipalities)
		{
			return AsyncHelper.Async(() =>
			{
				// User-defined values travel as five fixed slots keyed 1 to 5. A missing key gives
				// a default pair, so that slot's value is sent as null, and keys above 5 are never
				// sent.
				Context.SaveSample(sample.Id,
								   sample.SampleReference,
								   sample.SampleTakenOn,
								   sample.Comment,
								   sample.AnalysedOn,
								   sample.DataSourceId,
								   sample.SamplePointId,
								   sample.InternalComment,
								   sample.SampleTypeId,
								   sample.SampleReceivedOn,
								   sample.HasBeenReported,
								   userPrincipalities.GetUpdateDesktopUserId(),
								   sample.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value,
								   sample.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value,
								   sample.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value,
								   sample.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value,
								   sample.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value);
			});
		}

		/// <summary>
		/// Resolves the conflicting sample reference so it will not be used anymore as part of an import.
		/// </summary>
		/// <param name="userPrincipalities">The user principalities defining the user attempting the update.</param>
		/// <param name="originalReference">The original reference.</param>
		/// <param name="newReference">The new reference, if any.</param>
		/// <returns>The synchronous task.</returns>
		public Task ResolveAsync(UserPrincipalities userPrincipalities, string originalReference, string newReference)
		{
			// Delegates with batch id zero, so callers without a batch share one code path.
			return ResolveAsync(userPrincipalities, originalReference, newReference, 0);
		}

		/// <summary>
		/// Resolves the conflicting sample reference so it will not be used anymore as part of an import.
		/// </summary>
		/// <param name="userPrincipalities">The user principalities defining the user attempting the update.</param>
		/// <param name="originalReference">The original reference.</param>
		/// <param name="newReference">The new reference, if any.</param>
		/// <param name="batchId">The batch identifier.</param>
		/// <returns>The synchronous task.</returns>
		public Task ResolveAsync(UserPrincipalities userPrincipalities, string originalReference, string newReference, int batchId)
		{
			// The argument order differs from this method's own: user id, original reference,
			// batch id, then the new reference last.
			return AsyncHelper.Async(() => Context.ResolveSampleReference(userPrincipalities.GetUpdateDesktopUserId(), originalReference, batchId, newReference));
		}

		/// <summary>
		/// Gets the associations attached to the specified sample.
		/// </summary>
		/// <param name="sampleId">The identifier of the sample.</param>
		/// <returns>The collection of associations.</returns>
		public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int sampleId)
		{
			return AsyncHelper.Async(() =>
			{
				var results = Context.GetSampleAssociations(sampleId);
				// Mapping happens inside the delegate so it runs with the query on the same
				// background call.
				return _mapper.Map<IEnumerable<AssociatedObject>>(results);
			});
		}
	}
}
