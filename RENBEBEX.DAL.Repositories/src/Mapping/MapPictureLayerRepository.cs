/*
 * Stores picture layers for map selections: an uploaded image is validated, decoded from Base64
 * and hashed with MD5, and that uppercase hex hash decides whether an existing picture row is
 * reused or a new one is inserted. Pictures and selections are joined through link rows that carry
 * per-selection visibility, opacity and a soft-delete flag, so removing a picture from a selection
 * only flags its link. The public methods add, re-attach, soft-delete and update these links,
 * looking pictures up by their display name. The private helpers only stage changes on the shared
 * context, except the insert helper, which saves at once so the new key exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.FilesAndHyperlinks;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping;
using RENBEBEX.DAL.Entities.Mapping;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.Mapping
{
    public class MapPictureLayerRepository : BaseRepository, IMapPictureLayerRepository
    {
        public MapPictureLayerRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        /// <summary>
        /// Returns the id of the picture used for the selection: either an existing row with
        /// identical bytes or a new one. For a reused picture, the incoming file name, description
        /// and coordinates are not written anywhere. Each failed check below throws
        /// InvalidDataException.
        /// </summary>
        public async Task<int> AddPictureLayerAsync(int userId, int selectionId, PictureLayer pictureLayer)
        {
            if (String.IsNullOrWhiteSpace(pictureLayer.FileName))
            {
                throw new InvalidDataException("FileNameIsNullOrWhitespace");
            }

            // A dot anywhere passes this check, even a trailing one. "file." splits into "file"
            // and an empty string, and then fails the extension check as FileTypeNotAllowed.
            if (pictureLayer.FileName.Split('.').Length < 2)
            {
                throw new InvalidDataException("FileNameHasNoExtension");
            }

            if (pictureLayer.PictureBase64 is null)
            {
                throw new InvalidDataException("NoBinaryData");
            }

            string[]
                parts = pictureLayer
                    .FileName
                    .Split('.');

            // The extension is the text after the last dot, so "map.v2.PNG" gives "PNG", which the
            // case-insensitive comparisons below accept.
            string
                extension = parts[parts.Length - 1];

            if (!String.Equals(extension, "jpeg", StringComparison.InvariantCultureIgnoreCase)
                && !String.Equals(extension, "jpg", StringComparison.InvariantCultureIgnoreCase)
                && !String.Equals(extension, "png", StringComparison.InvariantCultureIgnoreCase))
            {
                throw new InvalidDataException("FileTypeNotAllowed");
            }

            string
                stringBase64 = "";

            // A fixed-length header is cut off before decoding: 22 characters for png, 23 for jpeg
            // and jpg. A shorter string makes the range throw, and what remains must be valid
            // Base64 or FromBase64String throws FormatException.
            if (String.Equals(extension, "png", StringComparison.InvariantCultureIgnoreCase))
            {
                stringBase64 = pictureLayer.PictureBase64[22..];
            }

            if (String.Equals(extension, "jpeg", StringComparison.InvariantCultureIgnoreCase)
                || String.Equals(extension, "jpg", StringComparison.InvariantCultureIgnoreCase))
            {
                stringBase64 = pictureLayer.PictureBase64[23..];
            }

            byte[]
                binaryData = Convert.FromBase64String(stringBase64),
                binaryDataHashed;

            using MD5CryptoServiceProvider
                crypyoService = new MD5CryptoServiceProvider();

            // The hash is taken over the decoded bytes, not the Base64 text, so the same image
            // matches whatever header preceded it.
            binaryDataHashed = crypyoService.ComputeHash(binaryData);

            StringBuilder
                binaryDataHashedBuilder = new StringBuilder();

            foreach (byte
                     singleByte in binaryDataHashed)
            {
                // Each byte becomes two hex digits in upper case, giving a 32-character key; bytes
                // 0x0A, 0x1B start it as "0A1B". This format must stay in step with the MD5VALUE
                // values already stored.
                _ = binaryDataHashedBuilder.Append(singleByte.ToString("x2", CultureInfo.InvariantCulture).ToUpperInvariant());
            }

            String
                binaryDataHashedstringTostring = binaryDataHashedBuilder.ToString();

            IQueryable<PictureLayerShort>
                listPictureLayer = Context.tblPictureLayers.Where(x => x.MD5VALUE == binaryDataHashedstringTostring).Select(x => new PictureLayerShort { lPictureLayerID = x.lPictureLayerID });

            int
                pictureId = -1;

            // The query runs twice, once for AnyAsync and once synchronously through First. If the
            // matched row's id is null, pictureId keeps its initial -1.
            if (await listPictureLayer.AnyAsync().ConfigureAwait(false))
            {
                int?
                    existingPictureId = listPictureLayer
                        .First()
                        .lPictureLayerID;

                if (existingPictureId.HasValue)
                {
                    pictureId = existingPictureId.Value;
                }
            }
            else
            {
                // The overload saves straight away, so the database-generated lPictureLayerID is
                // filled in before the link lookup needs it.
                tblPictureLayer
                    tblPictureLayer = await AddPictureLayerAsync(userId, selectionId, pictureLayer, binaryData, binaryDataHashedBuilder.ToString()).ConfigureAwait(false);

                pictureId = tblPictureLayer.lPictureLayerID;
            }

            List<PictureLayerSelectionShort>
                listSelection = GetPictureLayerSelections(selectionId, pictureId)
                    .ToList();

            // An existing link is only un-deleted and keeps its visibility and opacity. With no
            // link, a new visible one with opacity 1 is staged.
            if (listSelection.Any())
            {
                if (listSelection.First().bDeleted)
                {
                    await RestoreDeletedPictureLayerSelectionAsync(selectionId, pictureId).ConfigureAwait(false);
                }
            }
            else
            {
                AddPictureLayerSelection(pictureId, selectionId, true, 1);
            }

            // Commits the link change staged above. A newly inserted picture was already saved by
            // the overload, so it stays persisted even if this save fails.
            _ = await Context.SaveChangesAsync().ConfigureAwait(false);

            return pictureId;
        }

        /// <summary>
        /// Clears the soft-delete flag on the link the caller has already found, and FirstAsync
        /// throws if that link is gone. The entity is tracked, so the caller's save writes the
        /// change.
        /// </summary>
        private async Task RestoreDeletedPictureLayerSelectionAsync(int selectionId, int pictureId)
        {
            tblPictureLayerSelection
                tblPictureLayerSelection = await Context
                    .tblPictureLayerSelections
                    .Where(y => y.lSelectionID == selectionId & y.lPictureLayerID == pictureId)
                    .FirstAsync()
                    .ConfigureAwait(false);

            tblPictureLayerSelection.bDeleted = false;
        }

        /// <summary>
        /// Returns an untracked, deferred projection. The query runs when the caller enumerates it,
        /// and changing these objects writes nothing.
        /// </summary>
        private IEnumerable<PictureLayerSelectionShort> GetPictureLayerSelections(int selectionId, int pictureId)
        {
            return Context
                .tblPictureLayerSelections
                .Where(y => y.lSelectionID == selectionId & y.lPictureLayerID == pictureId)
                .Select(y => new PictureLayerSelectionShort
                {
                    ID = y.ID,
                    lPictureLayerID = y.lPictureLayerID,
                    lSelectionID = y.lSelectionID,
                    bVisible = y.bVisible,
                    dOpacity = y.dOpacity,
                    bDeleted = y.bDeleted
                });
        }

        /// <summary>
        /// Only stages the insert; nothing reaches the database until the caller saves.
        /// </summary>
        private void AddPictureLayerSelection(int pictureId, int selectionId, bool isVisible, int dOpacity)
        {
            tblPictureLayerSelection
                tblPictureLayerSelection = new tblPictureLayerSelection
                {
                    lPictureLayerID = pictureId,
                    lSelectionID = selectionId,
                    bVisible = isVisible,
                    dOpacity = dOpacity,
                    bDeleted = false
                };

            _ = Context.tblPictureLayerSelections.Add(tblPictureLayerSelection);
        }

        /// <summary>
        /// Builds the picture row with the decoded bytes and hash, stamps both dates from the local
        /// clock and records the user and selection. It then saves, so the generated key is
        /// available to the caller.
        /// </summary>
        private async Task<tblPictureLayer> AddPictureLayerAsync(int userId, int selectionId, PictureLayer pictureLayer,
            byte[] binaryData, string binaryDataHashed)
        {
            tblPictureLayer
                tblPictureLayer = new tblPictureLayer
                {
                    sDescription = pictureLayer.Description,
                    sFileName = pictureLayer.FileName,
                    dxBottomLeft = pictureLayer.XBottomLeft,
                    dyBottomLeft = pictureLayer.YBottomLeft,
                    dxTopRight = pictureLayer.XTopRight,
                    dyTopRight = pictureLayer.YTopRight,
                    dpWidth = pictureLayer.PWidth,
                    dpHeight = pictureLayer.PHeight,
                    sAuthor = null,
                    dtDate = DateTime.Now,
                    bDeleted = false,
                    dtUpdate = DateTime.Now,
                    lUpdateUserID = userId,
                    sFileDisplay = pictureLayer.FileDisplay,
                    oFile = binaryData,
                    lSelectionID = selectionId,
                    MD5VALUE = binaryDataHashed
                };

            _ = Context.tblPictureLayers.Add(tblPictureLayer);

            _ = await Context.SaveChangesAsync().ConfigureAwait(false);

            return tblPictureLayer;
        }

        /// <summary>
        /// Soft-deletes the link between the first picture with this display name and the
        /// selection, leaving the picture row in place. FirstAsync throws InvalidOperationException
        /// when either the picture or the link is missing, and the picture's own deleted flag is
        /// not checked.
        /// </summary>
        public async Task DeletePictureLayerFromSelectionAsync(int selectionId, string fileDisplay)
        {
            tblPictureLayer
                layerPicture = await Context
                    .tblPictureLayers
                    .Where(x => x.sFileDisplay == fileDisplay)
                    .FirstAsync()
                    .ConfigureAwait(false);

            tblPictureLayerSelection
                selectionPicture = await Context
                    .tblPictureLayerSelections
                    .Where(y => y.lPictureLayerID == layerPicture.lPictureLayerID && y.lSelectionID == selectionId)
                    .FirstAsync()
                    .ConfigureAwait(false);

            selectionPicture.bDeleted = true;

            _ = await Context.SaveChangesAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Returns -1 when the picture is already active in the selection or when no undeleted
        /// picture has this display name. Otherwise it returns the linked picture id, or 0 if that
        /// id is null.
        /// </summary>
        public async Task<int> AddPictureToMapAsync(int selectionId, string fileDisplay)
        {
            var filesWithSelections = Context.tblPictureLayers.Join(
                    Context.tblPictureLayerSelections,
                    layer => layer.lPictureLayerID,
                    selection => selection.lPictureLayerID,
                    (layer, selection) => new { Layer = layer, Selection = selection });

            // Any runs synchronously against the join of pictures and their links.
            if (filesWithSelections.Any(a => a.Layer.sFileDisplay == fileDisplay && a.Selection.lSelectionID == selectionId && !a.Selection.bDeleted))
            {
                return -1;
            }

            // After the check above, a matching link found here can only be a soft-deleted one,
            // which is restored instead of adding a duplicate. This branch does not look at the
            // picture's own deleted flag.
            var fileWithSelection = await filesWithSelections
                .FirstOrDefaultAsync(data => data.Layer.sFileDisplay == fileDisplay && data.Selection.lSelectionID == selectionId)
                .ConfigureAwait(false);

            if (fileWithSelection?.Selection != null && fileWithSelection.Selection.bDeleted)
            {
                fileWithSelection.Selection.bDeleted = false;
                await Context.SaveChangesAsync().ConfigureAwait(false);
                return fileWithSelection.Selection.lPictureLayerID ?? 0;
            }

            // With no link at all, the first picture with this display name that is not deleted
            // gets a new visible link with opacity 1.
            var file = await Context.tblPictureLayers.FirstOrDefaultAsync(data => data.sFileDisplay == fileDisplay && !data.bDeleted)
                .ConfigureAwait(false);
            if (file != null)
            {
                tblPictureLayerSelection tblDataSelection = new tblPictureLayerSelection
                {
                    lPictureLayerID = file.lPictureLayerID,
                    lSelectionID = selectionId,
                    bVisible = true,
                    dOpacity = 1,
                    bDeleted = false
                };

                Context.tblPictureLayerSelections.Add(tblDataSelection);
                await Context.SaveChangesAsync().ConfigureAwait(false);
                return tblDataSelection.lPictureLayerID ?? 0;
            }
            return -1;
        }

        /// <summary>
        /// Coordinates are written to the picture row, so they change for every selection that
        /// shows it, while visibility and opacity go on this selection's link. Returns the number
        /// of rows SaveChangesAsync wrote.
        /// </summary>
        public async Task<int> UpdatePictureLayerAsync(int selectionId, PictureLayer pictureLayer)
        {
            tblPictureLayer
                layer = await Context
                    .tblPictureLayers
                    .Where(x => x.sFileDisplay == pictureLayer.FileDisplay)
                    .FirstAsync().ConfigureAwait(false);

            // A null id converts to 0 here.
            int
                pictureId = Convert.ToInt32(layer.lPictureLayerID);

            // First runs synchronously and throws if the picture has no link to this selection,
            // before any value is changed.
            tblPictureLayerSelection
                selection = Context
                    .tblPictureLayerSelections
                    .Where(y => y.lPictureLayerID == pictureId && y.lSelectionID == selectionId)
                    .First();

            layer.dxBottomLeft = pictureLayer.XBottomLeft;
            layer.dyBottomLeft = pictureLayer.YBottomLeft;
            layer.dxTopRight = pictureLayer.XTopRight;
            layer.dyTopRight = pictureLayer.YTopRight;
            selection.bVisible = pictureLayer.Visible;
            selection.dOpacity = pictureLayer.Opacity;

            return await Context.SaveChangesAsync().ConfigureAwait(false);
        }
    }
}
