/*
 * Attaches images to a selection, and reads, updates and removes them, through context calls.
 * Result rows are turned into MapImage objects or id/name pairs with the injected AutoMapper
 * instance. An image can be linked by an existing id or uploaded with its binary data and
 * placement. Nullable placement values are sent as their defaults, so null becomes 0.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.DAL.Results.Options;
using RENBEBEX.DAL.Results.Selections;

namespace RENBEBEX.DAL.Repositories.Selections;

public class SelectionImageRepository : BaseRepository, ISelectionImageRepository
{
    /// <summary>
    /// The mapper's configuration must define maps from the context's result types to MapImage and
    /// to id/name pairs, or the Map calls fail.
    /// </summary>
    private readonly IMapper _mapper;

    public SelectionImageRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    /// <summary>
    /// Links an already stored image by id and returns the int produced by the context call.
    /// </summary>
    public Task<int> AddAsync(int selectionId, int imageId)
    {
        return AsyncHelper.Async(() =>
        {
            return Context.AddSelectionImage(selectionId, imageId);
        });
    }

    public Task<int> AddAsync(UserPrincipalities userPrincipalities, int selectionId, PictureLayer image, byte[] binaryData)
    {
        return AsyncHelper.Async(() =>
        {
            // Missing corner coordinates and pixel sizes are sent as 0 instead of null. The
            // updating desktop user and the raw bytes go with the file name and display name.
            return Context.AddSelectionImage(selectionId, image.FileName, image.XBottomLeft.GetValueOrDefault(), image.YBottomLeft.GetValueOrDefault(), image.XTopRight.GetValueOrDefault(), image.YTopRight.GetValueOrDefault(), image.PWidth.GetValueOrDefault(), image.PHeight.GetValueOrDefault(), userPrincipalities.GetUpdateDesktopUserId(), image.FileDisplay, binaryData);
        });
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> GetUnusedAsync(int selectionId)
    {
        return AsyncHelper.Async(() =>
        {
            var dbOptions = Context.GetSelectionImagesNotUsed(selectionId);

            // The unused images are mapped to id/name pairs, for example to offer them for
            // linking.
            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(dbOptions);
        });
    }

    public Task<MapImage> GetAsync(int selectionId, int imageId)
    {
        return AsyncHelper.Async(() =>
        {
            var dbImage = Context.GetSelectionImage(selectionId, imageId);

            // A single result row is mapped to MapImage, and the image is identified by both the
            // selection id and the image id.
            return _mapper.Map<MapImage>(dbImage);
        });
    }

    public Task<IEnumerable<MapImage>> GetAllAsync(int selectionId)
    {
        return AsyncHelper.Async(() =>
        {
            var dbOptions = Context.GetSelectionImages(selectionId);

            return _mapper.Map<IEnumerable<MapImage>>(dbOptions);
        });
    }

    public Task UpdateAsync(UserPrincipalities userPrincipalities, int selectionId, MapImage image)
    {
        return AsyncHelper.Async(() =>
        {
            // Rewrites the placement, opacity and visibility of an image. A null opacity is sent
            // as 0, and the update is stamped with the updating desktop user.
            Context.UpdateSelectionImage(selectionId, image.PictureId, image.XBottomLeft.GetValueOrDefault(), image.YBottomLeft.GetValueOrDefault(), image.XTopRight.GetValueOrDefault(), image.YTopRight.GetValueOrDefault(), image.Opacity.GetValueOrDefault(), image.Visible, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task DeleteAsync(int selectionId, int imageId)
    {
        return AsyncHelper.Async(() =>
        {
            // The delete is addressed by the selection/image pair.
            Context.DeleteSelectionImage(selectionId, imageId);
        });
    }
}
