/*
 * Passes selection image operations through to the image repository. One AddAsync overload takes a
 * PictureLayer, turns its base64 text into bytes and stores those bytes with the layer. Every
 * other method forwards its arguments unchanged.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using System.IO;
using System;
using RENBEBEX.BOL.Domain.Mapping;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Selections
{
    public class SelectionImageManager : ISelectionImageManager
    {
        private readonly ISelectionImageRepository _selectionImageRepository;
        public SelectionImageManager(ISelectionImageRepository selectionImageRepository)
        {
            _selectionImageRepository = selectionImageRepository;
        }

        public Task<int> AddAsync(int selectionId, int imageId)
        {
            return _selectionImageRepository.AddAsync(selectionId, imageId);
        }

        public Task<int> AddAsync(UserPrincipalities userPrincipalities, int selectionId, PictureLayer image)
        {
            var base64 = string.Empty;
            // Path.GetExtension includes the leading dot, and the comparisons ignore case. So
            // "photo.JPG" matches ".jpg".
            var extension = Path.GetExtension(image.FileName);
            if(extension.Equals(".png", StringComparison.InvariantCultureIgnoreCase))
            {
                // The first 22 characters of PictureBase64 are dropped before decoding. Substring
                // throws ArgumentOutOfRangeException if the string is shorter than that.
                base64 = image.PictureBase64.Substring(22);
            }

            // Both jpeg spellings drop 23 characters. For any extension other than png, jpeg or
            // jpg, neither branch runs and nothing from PictureBase64 is decoded.
            if(extension.Equals(".jpeg", StringComparison.InvariantCultureIgnoreCase) || extension.Equals(".jpg", StringComparison.InvariantCultureIgnoreCase)) 
            {
                base64 = image.PictureBase64.Substring(23);
            }
            // Convert.FromBase64String throws FormatException when the remaining text is not valid
            // base64.
            var bytes = Convert.FromBase64String(base64);
            return _selectionImageRepository.AddAsync(userPrincipalities, selectionId, image, bytes);
        }

        public Task UpdateAsync(UserPrincipalities userPrincipalities, int selectionId, MapImage image)
        {
            return _selectionImageRepository.UpdateAsync(userPrincipalities, selectionId, image);
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetUnusedAsync(int selectionId)
        {
            return _selectionImageRepository.GetUnusedAsync(selectionId);
        }

        public Task<MapImage> GetAsync(int selectionId, int imageId)
        {
            return _selectionImageRepository.GetAsync(selectionId, imageId);
        }

        public Task<IEnumerable<MapImage>> GetAllAsync(int selectionId)
        {
            return _selectionImageRepository.GetAllAsync(selectionId);
        }

        public Task DeleteAsync(int selectionId, int imageId)
        {
            return _selectionImageRepository.DeleteAsync(selectionId, imageId);
        }
    }
}
