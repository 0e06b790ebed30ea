namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Documents
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using RENBEBEX.BOL.Domain.Documents;
    using RENBEBEX.BOL.Domain.Enums.Objects;
    using RENBEBEX.BOL.Domain.Objects;

    /// <summary>
    /// Queries image documents by object and type, by type and date, or with no link at all, and
    /// lists which objects and object types have images.
    /// </summary>
    public interface IPhotoRepository
    {
        Task<List<Document>> GetImagesByIdAndTypeAsync(long objectId, ObjectType objectType);

        Task<List<Document>> GetImagesByTypeAndDateAsync(ObjectType objectType, DateTime objectDate);

        /// <summary>
        /// Date, term and count are all optional, so the same call can list objects without a date
        /// filter, search term or result limit.
        /// </summary>
        Task<IEnumerable<EntityNamePair>> GetObjectsWithImagesAsync(ObjectType objectType, DateTime? objectDate, string term, int? count);

        Task<IEnumerable<ObjectType>> GetObjectTypesWithImagesAsync();

        /// <summary>
        /// Returns image documents that have no object linked.
        /// </summary>
        Task<List<Document>> GetUnlinkedImagesAsync();
    }
}
