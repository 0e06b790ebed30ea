using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Objects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Documents
{
    /// <summary>
    /// Lookups for photos by the object they belong to, plus the step that rescales images and
    /// converts them to webp.
    /// </summary>
    public interface IPhotoManager
    {
        /// <summary>
        /// Gets a list of images by object ID and type
        /// </summary>
        /// <param name="objectId">The object ID</param>
        /// <param name="objectType">The object type</param>
        Task<List<Document>> GetImagesByIdAndTypeAsync(long objectId, ObjectType objectType);

        /// <summary>
        /// Gets a list of images by object type and date
        /// </summary>
        /// <param name="objectDate">The object date</param>
        /// <param name="objectType">The object type</param>
        Task<List<Document>> GetImagesByTypeAndDateAsync(ObjectType objectType, DateTime objectDate);

        /// <summary>
        /// Gets a list of objects that have associated images
        /// </summary>
        /// <param name="objectType">One of ObjectType.Contact, ObjectType.Task or ObjectType.Visit</param>
        /// <param name="objectDate">Any for ObjectType.Contact</param>
        /// <param name="term">Search term used to restrict result objects</param>
        /// <param name="count">Count used to restrict result size</param>
        /// <returns>Collection of EntityNamePair</returns>
        Task<IEnumerable<EntityNamePair>> GetObjectsWithImagesAsync(ObjectType objectType, DateTime? objectDate, string term, int? count);

        /// <summary>
        /// Gets a list of types that have associated images
        /// </summary>
        /// <returns>Collection of distinct ObjectTypes</returns>
        Task<IEnumerable<ObjectType>> GetObjectTypesWithImagesAsync();

        /// <summary>
        /// Gets a list of unlinked images
        /// </summary>
        Task<List<Document>> GetUnlinkedImagesAsync();

        /// <summary>
        /// Scale an image and convert it to another format if appropriate
        /// </summary>
        /// <param name="file">The EmbeddedFile to convert</param>
        /// <param name="maximumSideLength">The maximum side-length of the final image</param>
        /// <param name="quality">The quality of the final webp image</param>
        /// <returns>An EmbeddedFile of the converted image</returns>
        EmbeddedFile ScaleAndConvertToWebp(EmbeddedFile file, int maximumSideLength, int quality);
    }
}
