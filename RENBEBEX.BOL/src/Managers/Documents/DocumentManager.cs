/*
 * Manages documents that are either embedded files or links, together with their associations to
 * other objects and their log entries. Reads pass straight to the document repository. Adds and
 * updates store the document, sync its associations, write an object log entry and then reload the
 * document. Embedded content arrives as base64, is decoded to bytes and is stored with a lowercase
 * hex MD5 of those bytes. Delete and restore also log their action, and uploads can be checked
 * against an extension allow list from options.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using System.Linq;
using System.Text;
using RENBEBEX.BOL.Domain.Infrastructure;
using System.Security.Cryptography;
using System.Globalization;
using MD5 = System.Security.Cryptography.MD5;

namespace RENBEBEX.BOL.Managers.Documents;

public class DocumentManager : IDocumentManager {
	private readonly IDocumentRepository _documentRepository;
	private readonly IEmbeddedFileRepository _embeddedFileRepository;
	private readonly IOptionsRepository _optionsRepository;
	private readonly IObjectLogRepository _objectLogRepository;
	private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;

	public DocumentManager(
		IDocumentRepository documentRepository,
		IEmbeddedFileRepository embeddedFileRepository,
		IOptionsRepository optionsRepository,
		IObjectLogRepository objectLogRepository,
		IAssociatedObjectUpdateService associatedObjectUpdateService
	) {
		_documentRepository = documentRepository;
		_embeddedFileRepository = embeddedFileRepository;
		_optionsRepository = optionsRepository;
		_objectLogRepository = objectLogRepository;
		_associatedObjectUpdateService = associatedObjectUpdateService;
	}

	public async Task<IEnumerable<Document>> GetByNameAsync(string searchString) {
		return await _documentRepository.GetByNameAsync(searchString).ConfigureAwait(false);
	}

	public async Task<IEnumerable<Document>> GetActiveAsync() {
		return await _documentRepository.GetActiveAsync().ConfigureAwait(false);
	}

	public async Task<IEnumerable<Document>> GetDeletedAsync() {
		return await _documentRepository.GetDeletedAsync().ConfigureAwait(false);
	}

	public async Task<Document> GetAsync(int documentId) {
		return await _documentRepository.GetAsync(documentId).ConfigureAwait(false);
	}

	public async Task<List<Document>> GetByIdAndTypeAsync(long objectId, ObjectType objectType) {
		return await _documentRepository.GetByIdAndTypeAsync(objectId, objectType).ConfigureAwait(false);
	}

	/// <summary>
	/// Returns null both when no document exists and when the document has no embedded file id, for
	/// example a link document.
	/// </summary>
	public async Task<EmbeddedFile> GetDocumentEmbeddedFileAsync(int documentId) {
		Document document = await _documentRepository.GetAsync(documentId).ConfigureAwait(false);
		if (document != null) {
			if(document.EmbeddedFileId != null) {
				return await _embeddedFileRepository.GetFileByIdAsync(document.EmbeddedFileId.Value).ConfigureAwait(false);
			}
		}
		return null;
	}

	/// <summary>
	/// Order matters: the stored id is needed before associations can be set and the log written,
	/// and the final reload returns the stored state rather than the input. Invalid base64 in File
	/// makes Convert.FromBase64String throw a FormatException before anything is stored.
	/// </summary>
	public async Task<Document> AddAsync(UploadDocument uploadDocument, UserPrincipalities userPrincipalities) {
		int documentId;

		if(uploadDocument.IsEmbeddedFile) {
			Document document = new Document {
				FileName = uploadDocument.FileName,
				File = new EmbeddedFile {
					FileName = uploadDocument.FileName,
					File = Convert.FromBase64String(uploadDocument.File)
				}
			};
			// The base64 text is decoded again here; the hash is taken over the same bytes that
			// were stored in File.
			document.File.MD5 = CreateMd5(Convert.FromBase64String(uploadDocument.File));

			documentId = await _documentRepository.AddEmbeddedFileDocumentAsync(document, uploadDocument, userPrincipalities).ConfigureAwait(false);
		} else {
			documentId = await _documentRepository.AddLinkDocumentAsync(uploadDocument, userPrincipalities).ConfigureAwait(false);
		}

		await UpdateDocumentAssociationsAsync(documentId, uploadDocument.Associations).ConfigureAwait(false);

		await _objectLogRepository.AddAsync(ObjectType.Document, documentId, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);

		return await _documentRepository.GetAsync(documentId).ConfigureAwait(false);
	}

	public async Task<Document> UpdateAsync(UploadDocument uploadDocument, UserPrincipalities userPrincipalities) {
		int documentId;

		if(uploadDocument.IsEmbeddedFile) {
			EmbeddedFile embeddedFile = null;
			// A null or empty File means no new content is sent, so Document.File is null and only
			// the name and other upload data go to the repository.
			if(uploadDocument.File != null && uploadDocument.File.Length > 0) {

				embeddedFile = new EmbeddedFile {
					FileName = uploadDocument.FileName,
					File = Convert.FromBase64String(uploadDocument.File)
				};
				embeddedFile.MD5 = CreateMd5(Convert.FromBase64String(uploadDocument.File));
			}
			
			Document document = new Document {
				FileName = uploadDocument.FileName,
				File = embeddedFile
			};

			documentId = await _documentRepository.UpdateEmbeddedDocumentAsync(document, uploadDocument, userPrincipalities).ConfigureAwait(false);
		} else {
			documentId = await _documentRepository.UpdateLinkDocumentAsync(uploadDocument, userPrincipalities).ConfigureAwait(false);
		}

		//Associations
		await UpdateDocumentAssociationsAsync(documentId, uploadDocument.Associations).ConfigureAwait(false);

		// Updates are logged as Changed, while adds are logged as CreatedManually.
		await _objectLogRepository.AddAsync(ObjectType.Document, documentId, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);

		return await _documentRepository.GetAsync(documentId).ConfigureAwait(false);
	}

	public async Task DeleteDocumentAsync(int documentId, UserPrincipalities userPrincipalities) {
		// The log entry is written only after the delete call returns, so an exception from the
		// repository leaves no Deleted entry.
		await _documentRepository.DeleteAsync(documentId, userPrincipalities).ConfigureAwait(false);

		//Log it
		await _objectLogRepository.AddAsync(ObjectType.Document, documentId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
	}
		
	public async Task RestoreAsync(int documentId, UserPrincipalities userPrincipalities) {
		await _documentRepository.RestoreAsync(documentId, userPrincipalities).ConfigureAwait(false);

		await _objectLogRepository.AddAsync(ObjectType.Document, documentId, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
	}

	public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int documentId) {
		return _documentRepository.GetAssociationsAsync(documentId);
	}

	/// <summary>
	/// Add associated objects to documents
	/// </summary>
	public async Task AddAssociatedDocumentsAsync(IEnumerable<int> documentIds, long objectId, ObjectType objectType) {

		//Create the associations
		foreach(int documentId in documentIds) {
			// Associations are created one at a time in sequence; existing associations are kept,
			// unlike in UpdateAssociatedDocumentsAsync.
			await _documentRepository.AssociateAsync(documentId, objectId, objectType).ConfigureAwait(false);
		}
	}

	public async Task RemoveAssociationFromObjectAsync(int documentId, long objectId, ObjectType objectType) {
		await _documentRepository.RemoveAssociationFromObjectAsync(documentId, objectId, objectType).ConfigureAwait(false);
	}

	public async Task UpdateAssociatedDocumentsAsync(IEnumerable<int> documentIds, long objectId, ObjectType objectType) { 

		// Every association of the object is removed first and then recreated from documentIds, so
		// an empty list leaves the object with no documents.
		await _documentRepository.RemoveAllAsync(objectId, objectType).ConfigureAwait(false);

		//Create the associations
		foreach(int documentId in documentIds) {
			await _documentRepository.AssociateAsync(documentId, objectId, objectType).ConfigureAwait(false);
		}
	}

	public async Task<bool> IsUploadFileExtensionAllowedAsync(string filename) {
		string[] allowList = await _optionsRepository.DocumentUploadExtensionsAllowListAsync().ConfigureAwait(false);
		// An empty allow list permits every extension.
		if(allowList.Length == 0)
			return true;

		// GetExtension keeps the leading dot, so "report.pdf" becomes ".PDF"; Contains uses exact
		// string equality, so list entries must be uppercase with the dot.
		string extension = System.IO.Path.GetExtension(filename).ToUpperInvariant();

		return allowList.Contains(extension);
	}

	/// <summary>
	/// Compares the stored associations with the requested ones, with each entry keyed as "id:type
	/// number", for example object 42 of type value 3 gives "42:3". The callbacks associate added
	/// entries, do nothing for entries present in both, and remove dropped ones.
	/// </summary>
	private async Task UpdateDocumentAssociationsAsync(int documentId, IEnumerable<KeyValuePair<long, ObjectType>> associations) {
		var existingAssociations = (await _documentRepository.GetAssociationsAsync(documentId).ConfigureAwait(false))
			.Select(x => new KeyValuePair<long, ObjectType>(x.Id, x.Type));
		await _associatedObjectUpdateService.UpdateAsync(
			item => $"{item.Key}:{(int)item.Value}",
			existingAssociations,
			associations,
			item => _documentRepository.AssociateAsync(documentId, item.Key, item.Value),
			(updated, existing) => Task.CompletedTask,
			item => _documentRepository.RemoveAssociationFromObjectAsync(documentId, item.Key, item.Value)
		).ConfigureAwait(false);
	}

	private string CreateMd5(byte[] file) {
		// The "MD5" algorithm name is passed as a string to select the implementation; the
		// instance is disposed after hashing.
		using(MD5 md5 = MD5.Create($"{HashAlgorithmName.MD5}")) {
			var computedHash = md5.ComputeHash(file);
			
			var stringBuilder = new StringBuilder();
			// Each of the 16 hash bytes becomes two lowercase hex digits, for example byte 10
			// gives "0a", so the result is 32 characters.
			for(int i = 0; i <= computedHash.Length - 1; i++) {
				stringBuilder.Append(computedHash[i].ToString("x2", CultureInfo.InvariantCulture));
			}

			return stringBuilder.ToString();
		}
	}
}
