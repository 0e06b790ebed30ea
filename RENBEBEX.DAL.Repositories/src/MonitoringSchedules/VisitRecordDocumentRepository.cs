using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Exceptions;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules
{
	/// <summary>
	/// Lists a visit's documents and attaches uploaded files to samples. Identical file contents
	/// are stored once and matched by MD5 hash.
	/// </summary>
	public class VisitRecordDocumentRepository : BaseRepository, IVisitRecordDocumentRepository
	{
		#region Properties

		private readonly IMapper _mapper;

		#endregion

		#region Contructor

		public VisitRecordDocumentRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
		{
			_mapper = mapper;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Gets the visit linked objects asynchronous.
		/// </summary>
		/// <param name="visitId">The visit identifier.</param>
		/// <param name="culture">The culture.</param>
		/// <returns></returns>
		public Task<IEnumerable<LinkedObject>> GetVisitLinkedObjectsAsync(int visitId, string culture)
		{
			return AsyncHelper.Async(() =>
			{
				// Zero is passed as the second routine argument, and the caller chooses the
				// culture.
				var result = Context.usp_VisitRecord_ListDocuments(visitId, 0, culture).ToList();
				return _mapper.Map<IEnumerable<LinkedObject>>(result);
			});
		}

		/// <summary>
		/// Saves the visit file asynchronous.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		/// <param name="fileData">The file data.</param>
		/// <param name="sampleId">The sample identifier.</param>
		/// <param name="lastModified">The last modified.</param>
		/// <param name="userPrincipalities">The user principalities.</param>
		public Task SaveVisitFileAsync(string fileName, byte[] fileData, int sampleId, DateTime lastModified, UserPrincipalities userPrincipalities)
		{
			return AsyncHelper.Async(() =>
			{
				// The hash identifies content for deduplication; the same bytes always give the
				// same lowercase hex string of 32 characters.
				using (MD5 md5 = MD5.Create("MD5"))
				{
					// Calculate Hash
					byte[] hashBytes = md5.ComputeHash(fileData);

					// Build hash string
					string hashString = String.Concat(hashBytes.Select(b => b.ToString("x2")));

					// Save file if new or changed
					int? embeddedFileId = Context.CheckForExistingEmbeddedFile(hashString);

					// This flag stays false for a new file. It becomes true only when this sample
					// already links a document for the existing file.
					bool doNotUpdateDocument = false;
					if (embeddedFileId == null)
					{
						// A file is stored only when its hash is not yet known, and the new id
						// replaces the null.
						embeddedFileId = Context.usp_EmbeddedFile_Save(userPrincipalities.GetUpdateDesktopUserId(), fileData, hashString, fileName, -7);
					}
					else
					{
						// The file already exists. If this sample links a document for it, no
						// second document is made, so uploading the same content twice adds
						// nothing.
						doNotUpdateDocument = Context.GetDocumentsForObject(sampleId, 1).Any(l => l.lEmbeddedFileID == embeddedFileId.GetValueOrDefault());
					}

					if (!doNotUpdateDocument)
					{
						// A new document record is made for the file even when the file was found
						// under another sample, so many samples can share one stored file.
						int documentId = Context.SaveDocument(0, fileName, fileName, fileName, null, null, null, null, null, null, lastModified, userPrincipalities.GetUpdateDesktopUserId(), embeddedFileId, true);
						Context.usp_Links_AddLinkForObject(documentId, sampleId, 1);
					}
				}
			});
		}

		#endregion
	}
}
