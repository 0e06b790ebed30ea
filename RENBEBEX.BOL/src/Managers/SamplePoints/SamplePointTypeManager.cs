/*
 * Reads and writes sample point types. Add and update record object log entries under the
 * SamplePointCategory object type, not a type named after sample point types. GetAsync also fills
 * in the name of the last updating user. The status-filtered listing joins each type with the
 * sample points the user can see, giving a tree of types with sample point ids as children.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.SamplePoints
{
	public class SamplePointTypeManager : ISamplePointTypeManager
	{
		private readonly ISamplePointTypeRepository _samplePointTypeRepository;
		private readonly IObjectLogRepository _objectLogRepository;
		private readonly IUsersRepository _usersRepository;
		private readonly ITranslationService _translationService;
		private readonly ISamplePointRepository _samplePointRepository;

		public SamplePointTypeManager(
			ISamplePointTypeRepository samplePointTypeRepository,
			IObjectLogRepository objectLogRepository,
			IUsersRepository usersRepository,
			ITranslationService translationService,
			ISamplePointRepository samplePointRepository)
		{
			_samplePointTypeRepository = samplePointTypeRepository;
			_objectLogRepository = objectLogRepository;
			_usersRepository = usersRepository;
			_translationService = translationService;
			_samplePointRepository = samplePointRepository;
		}

		public async Task<SamplePointType> GetAsync(int samplePointTypeId)
		{
			SamplePointType samplePointType = await _samplePointTypeRepository.GetAsync(samplePointTypeId).ConfigureAwait(false);
			// When an updating user id is set, its user name is looked up; a missing user gives an
			// empty string.
			if (samplePointType.UpdateUserId != null)
			{
				DatabaseUser user = await _usersRepository.GetByIdAsync((int)samplePointType.UpdateUserId).ConfigureAwait(false);
				samplePointType.UpdateUsername = user?.Name ?? string.Empty;
			}
			return samplePointType;
		}

		public async Task<IEnumerable<EntityNamePairWithChildren>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities)
		{
			// Both lists are loaded once with the same status filter, and then every type is
			// matched against every sample point. For example, types 1 and 2 with points 10 and 11
			// of type 1 and point 12 of type 2 give 1 → [10, 11] and 2 → [12]. A type with no
			// visible points gets an empty child list. The Select is lazy, so each enumeration of
			// the result builds new pair objects.
			IEnumerable<SamplePointType> types = await _samplePointTypeRepository.GetForStatusFilterAsync(statusFilter).ConfigureAwait(false);
			IEnumerable<SamplePoint> samplePoints = await _samplePointRepository.GetForUserWithStatusFilterAsync(statusFilter, userPrincipalities).ConfigureAwait(false);
			return types.Select(t =>
			{
				EntityNamePairWithChildren pair = new EntityNamePairWithChildren
				{
					Id = t.Id,
					LongName = t.Name.ApplyStatusToName(t.IsDeleted, _translationService),
					ShortName = t.Name.ApplyStatusToName(t.IsDeleted, _translationService)
				};
				pair.Children.AddRange(samplePoints.Where(sp => sp.SamplePointTypeId == t.Id).Select(sp => sp.Id));
				return pair;
			});
		}

		public async Task<int> AddAsync(SamplePointType samplePointType, UserPrincipalities userPrincipalities)
		{
			int samplePointTypeId = await _samplePointTypeRepository.AddAsync(samplePointType, userPrincipalities).ConfigureAwait(false);
			// The log entry uses the id returned by the repository, since the passed object's Id
			// is not set here.
			await _objectLogRepository.AddAsync(ObjectType.SamplePointCategory, samplePointTypeId, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);
			return samplePointTypeId;
		}

		public async Task UpdateAsync(SamplePointType samplePointType, UserPrincipalities userPrincipalities)
		{
			await _samplePointTypeRepository.UpdateAsync(samplePointType, userPrincipalities).ConfigureAwait(false);
			await _objectLogRepository.AddAsync(ObjectType.SamplePointCategory, samplePointType.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
		}
	}
}
