/*
 * Forwards each name check to ICheckNameRepository and returns its integer result unchanged. The
 * await uses ConfigureAwait(false), so it does not resume on the caller's context. It adds no
 * validation, defaulting or caching, so the repository alone decides what the number means for
 * each kind of name.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;

namespace RENBEBEX.BOL.Managers.Objects
{
	public class CheckNameManager : ICheckNameManager
	{
		private readonly ICheckNameRepository _checkNameRepository;
		public CheckNameManager(ICheckNameRepository checkNameRepository)
		{
			_checkNameRepository = checkNameRepository;
		}

		public async Task<int> CheckForObligationNameAsync(string name)
		{
			return await _checkNameRepository.CheckForObligationNameAsync(name).ConfigureAwait(false);
		}

		public async Task<int> CheckForObligationRestoreNameAsync(string name)
		{
			return await _checkNameRepository.CheckForObligationRestoreNameAsync(name).ConfigureAwait(false);
		}

		public async Task<int> CheckForUDFNameAsync(ObjectType objectType, string name)
		{
			return await _checkNameRepository.CheckForUDFNameAsync(objectType, name).ConfigureAwait(false);
		}
		public async Task<int> CheckForUDFGroupNameAsync(ObjectType objectType, string name)
		{
			return await _checkNameRepository.CheckForUDFGroupNameAsync(objectType, name).ConfigureAwait(false);
		}
		/// <summary>
		/// filterId is passed through exactly as given, including null, and the repository decides
		/// how it changes the check.
		/// </summary>
		public async Task<int> CheckForFilterNameAsync(string name, int? filterId)
		{
			return await _checkNameRepository.CheckForFilterNameAsync(name, filterId).ConfigureAwait(false);
		}
	}
}
