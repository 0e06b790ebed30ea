/*
 * Serves image queries by passing them straight to the photo repository, and re-encodes an
 * embedded image as WebP, shrinking it first when its longer side exceeds a given limit.
 * ScaleAndConvertToWebp decodes the bytes with SkiaSharp and computes a size that keeps the aspect
 * ratio. It then encodes the bitmap and writes the new bytes and file name back into the same
 * EmbeddedFile object it was given.
 */
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Documents
{
    public class PhotoManager : IPhotoManager
    {
        private readonly IPhotoRepository _photoRepository;

        public PhotoManager(IPhotoRepository photoRepository)
        {
            _photoRepository = photoRepository;
        }

        public async Task<List<Document>> GetImagesByIdAndTypeAsync(long objectId, ObjectType objectType)
        {
            return await _photoRepository.GetImagesByIdAndTypeAsync(objectId, objectType).ConfigureAwait(false);
        }

        public async Task<List<Document>> GetImagesByTypeAndDateAsync(ObjectType objectType, DateTime objectDate)
        {
            return await _photoRepository.GetImagesByTypeAndDateAsync(objectType, objectDate).ConfigureAwait(false);
        }

        public async Task<List<Document>> GetUnlinkedImagesAsync()
        {
            return await _photoRepository.GetUnlinkedImagesAsync().ConfigureAwait(false);
        }

        public Task<IEnumerable<ObjectType>> GetObjectTypesWithImagesAsync()
        {
            return _photoRepository.GetObjectTypesWithImagesAsync();
        }

        public Task<IEnumerable<EntityNamePair>> GetObjectsWithImagesAsync(ObjectType objectType, DateTime? objectDate, string term, int? count)
        {
            return _photoRepository.GetObjectsWithImagesAsync(objectType, objectDate, term, count);
        }

        /// <summary>
        /// Changes and returns the file passed in rather than a copy. An image already within
        /// maximumSideLength keeps its size and is only re-encoded, and quality is handed to the
        /// WebP encoder unchanged.
        /// </summary>
        public EmbeddedFile ScaleAndConvertToWebp(EmbeddedFile file, int maximumSideLength, int quality)
        {
            using (var original = SKBitmap.Decode(file.File))
            {
                var width = original.Width;
                var height = original.Height;
                var max = Math.Max(width, height);

                SKBitmap toEncode = original;
                var disposeSKBitmap = false;

                if (max > maximumSideLength)
                {
                    int newWidth, newHeight;
                    // The longer side is set to the limit and the shorter one is scaled by the
                    // same factor; a square image takes this branch, so both sides become
                    // maximumSideLength.
                    if (width >= height)
                    {
                        newWidth = maximumSideLength;
                        // The cast to double avoids integer division and int overflow of height
                        // times the limit; for example, 4000 by 3000 with a limit of 1000 gives
                        // round(3000 * 1000 / 4000) = 750, so the result is 1000 by 750.
                        newHeight = (int)Math.Round((double)height * maximumSideLength / width);
                    }
                    else
                    {
                        newHeight = maximumSideLength;
                        newWidth = (int)Math.Round((double)width * maximumSideLength / height);
                    }

                    var info = new SKImageInfo(newWidth, newHeight);
                    // Resize returns a new bitmap that this method owns, so the flag marks it for
                    // disposal in the finally block; the original is released by the outer using
                    // block.
                    toEncode = original.Resize(info, SKSamplingOptions.Default);
                    disposeSKBitmap = true;
                }

                try
                {
                    using (var image = SKImage.FromBitmap(toEncode))
                    using (var encoded = image.Encode(SKEncodedImageFormat.Webp, quality))
                    {
                        file.File = encoded.ToArray();
                        // The extension is replaced, or added when there is none; for example,
                        // photo.jpg becomes photo.webp.
                        file.FileName = System.IO.Path.ChangeExtension(file.FileName, ".webp");
                        return file;
                    }
                }
                finally
                {
                    if (disposeSKBitmap)
                    {
                        toEncode.Dispose();
                    }
                }
            }
        }
    }
}
