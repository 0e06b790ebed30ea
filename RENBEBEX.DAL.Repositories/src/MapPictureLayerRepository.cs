/*
 * Stores map picture layers and links them to selections, working through the shared data context
 * from the base class. An upload is checked, decoded from Base64 and hashed with MD5, so identical
 * image bytes are stored once and reused by every selection that adds them. Each link row carries
 * visibility, opacity and a bDeleted flag; removing a picture from a selection sets the flag
 * instead of deleting the row, and re-adding it clears the flag. Public methods end with
 * SaveChangesAsync, so each call persists its own changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.FilesAndHyperlinks;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories
{
    public class MapPictureLayerRepository : BaseRepository, IMapPictureLayerRepository
    {
        public MapPictureLayerRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        /// <summary>
        /// Returns the picture id now linked to the selection. Throws InvalidDataException when the
        /// name is blank, has no dot, has no data, or has an extension other than jpeg, jpg or png
        /// (compared ignoring case).
        /// </summary>
        public async Task<int> AddPictureLayerAsync(int userId, int selectionId, PictureLayer pictureLayer)
        {
            if (string.IsNullOrWhiteSpace(pictureLayer.FileName)) throw new InvalidDataException("FileNameIsNullOrWhitespace");
            // Any dot passes this check: "photo" splits into one part and throws, while ".png"
            // splits into "" and "png" and passes.
            if (pictureLayer.FileName.Split('.').Length < 2) throw new InvalidDataException("FileNameHasNoExtension");
            if (pictureLayer.PictureBase64 is null) throw new InvalidDataException("NoBinaryData");
            // The last dot-separated part is the extension, so "map.v2.PNG" yields "PNG".
            var fileExtension = pictureLayer.FileName.Split('.')[^1];
            if (!fileExtension.Equals("jpeg", StringComparison.InvariantCultureIgnoreCase)
                && !fileExtension.Equals("jpg", StringComparison.InvariantCultureIgnoreCase)
                && !fileExtension.Equals("png", StringComparison.InvariantCultureIgnoreCase)) throw new InvalidDataException("FileTypeNotAllowed");
            // The extension check above guarantees that one of the two branches below assigns
            // this, so the empty start value is never decoded.
            string? dataBase64 = "";
            if (fileExtension.Equals("png", StringComparison.InvariantCultureIgnoreCase))
                dataBase64 = pictureLayer.PictureBase64[22..];
            if (fileExtension.Equals("jpeg", StringComparison.InvariantCultureIgnoreCase)
                            || fileExtension.Equals("jpg", StringComparison.InvariantCultureIgnoreCase))
                dataBase64 = pictureLayer.PictureBase64[23..];




            byte[] binaryData = Convert.FromBase64String(dataBase64);

            // Compute the MD5 hash
            using var xHash = new MD5CryptoServiceProvider();
            var bindaryDataHashed = xHash.ComputeHash(binaryData);

            // Convert the hash to a hexadecimal string
            StringBuilder binaryDataHashedBuilder = new StringBuilder();
            foreach (byte xByte in bindaryDataHashed)
            {
                // Each of the 16 hash bytes becomes two hex digits, lowercased by "x2" and then
                // uppercased, so 0xAB becomes "AB" and the key is 32 characters long. Stored
                // MD5VALUE rows are matched against this exact form.
                binaryDataHashedBuilder.Append(xByte.ToString("x2").ToUpperInvariant());
            }

            var binaryDataHashedstringTostring = binaryDataHashedBuilder.ToString();

            var listPictureLayer = Context.tblPictureLayers
                .Where(x => x.MD5VALUE == binaryDataHashedstringTostring)
                .Select(x => new PictureLayerShort() { lPictureID = x.lPictureID });

            int pictureId = -1;
            // If a row with the same hash exists, its id is reused and no new image row is
            // written; a null id on that row leaves pictureId at -1.
            if (await listPictureLayer.AnyAsync().ConfigureAwait(false))
            {
                var t = listPictureLayer.First().lPictureID;
                if (t.HasValue)
                    pictureId = t.Value;
            }
            else
            {
                // saving to DB table tblPictureLayer
                var tblPictureLayer = await AddPictureLayerAsync(userId, selectionId, pictureLayer, binaryData, binaryDataHashedBuilder.ToString()).ConfigureAwait(false);
                pictureId = tblPictureLayer.lPictureID;
            }




            // saving to DB table tblPictureLayerSelection
            var listPictureLayerSelection = GetPictureLayerSelections(selectionId, pictureId).ToList();
            // There are three outcomes: an existing link flagged deleted is restored, an existing
            // active link is left unchanged, and no link adds a visible one with opacity 1.
            if (listPictureLayerSelection.Any())
            {
                var d = listPictureLayerSelection.First().bDeleted;
                if (d.HasValue && d == 1)
                {
                    await RestoreDeletedPictureLayerSelectionAsync(selectionId, pictureId)
                    .ConfigureAwait(false);
                }
            }
            else
            {
                AddPictureLayerSelection(pictureId, selectionId, true, 1);
            }

            // Persists the restored or added link; the new image row, if any, was already saved.
            await Context.SaveChangesAsync().ConfigureAwait(false);

            return pictureId;
        }

        /// <summary>
        /// Only changes the tracked entity; the caller's SaveChangesAsync writes it. FirstAsync
        /// throws if no link row matches.
        /// </summary>
        private async Task RestoreDeletedPictureLayerSelectionAsync(int selectionId, int pictureId)
        {
            var layerPictureSelection = await Context.tblPictureLayerSelections.Where(y =>
                            y.lSelectionID == selectionId & y.lPictureID == pictureId).FirstAsync().ConfigureAwait(false);
            layerPictureSelection.bDeleted = 0;
        }

        /// <summary>
        /// Returns a deferred query that runs when it is enumerated; the caller calls ToList so it
        /// runs only once.
        /// </summary>
        private IEnumerable<PictureLayerSelectionShort> GetPictureLayerSelections(int selectionId, int pictureId)
        {
            var listPictureLayerSelection = Context.tblPictureLayerSelections.Where(y =>
                            y.lSelectionID == selectionId & y.lPictureID == pictureId)
                            .Select(y =>
            new PictureLayerSelectionShort
            {
                ID = y.ID,
                lPictureID = y.lPictureID,
                lSelectionID = y.lSelectionID,
                bVisible = y.bVisible,
                dOpacity = y.dOpacity,
                bDeleted = y.bDeleted,
            });
            return listPictureLayerSelection;
        }

        /// <summary>
        /// Only stages the row in the context; it is not written until the next SaveChangesAsync.
        /// </summary>
        private void AddPictureLayerSelection(int pictureId, int selectionId, bool isVisible, int dOpacity)
        {
            var listPictureLayerSelection = new tblPictureLayerSelection
            {
                lPictureID = pictureId,
                lSelectionID = selectionId,
                bVisible = isVisible,
                dOpacity = dOpacity,
                bDeleted = 0
            };
            Context.tblPictureLayerSelections.Add(listPictureLayerSelection);
        }

        private async Task<tblPictureLayer> AddPictureLayerAsync(int userId, int selectionId, PictureLayer pictureLayer, byte[] binaryData, string binaryDataHashed)
        {

            // Both timestamps use local time from DateTime.Now, and the decoded bytes and their
            // hash go into the same row so later uploads can match on the hash.
            var tblPictureLayer = new tblPictureLayer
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
                bDeleted = 0,
                dtUpdate = DateTime.Now,
                lUpdateUserID = userId,
                sFileDisplay = pictureLayer.FileDisplay,
                oFile = binaryData,
                lSelectionID = selectionId,
                MD5VALUE = binaryDataHashed
            };
            Context.tblPictureLayers.Add(tblPictureLayer);
            await Context.SaveChangesAsync().ConfigureAwait(false);
            return tblPictureLayer;
        }

        /// <summary>
        /// Soft-deletes the link by setting bDeleted to 1. The picture is the first row with that
        /// display name, whatever its own bDeleted value, and FirstAsync throws if either the
        /// picture or the link is missing.
        /// </summary>
        public async Task DeletePictureLayerFromSelectionAsync(int selectionId, string fileDisplay)
        {
            var layerPicture = await Context.tblPictureLayers.Where(x => x.sFileDisplay == fileDisplay).FirstAsync().ConfigureAwait(false);
            var layerPictureSelection = await Context.tblPictureLayerSelections.Where(y =>
                            y.lPictureID == layerPicture.lPictureID && y.lSelectionID == selectionId).FirstAsync().ConfigureAwait(false);
            layerPictureSelection.bDeleted = 1;
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Returns -1 when the picture is already actively linked or when no undeleted picture has
        /// that display name; otherwise it returns the picture id after restoring or creating the
        /// link.
        /// </summary>
        public async Task<int> AddPictureToMapAsync(int selectionId, string fileDisplay)
        {
            // Deferred join that pairs every picture with every selection row sharing its id; each
            // query below runs it again with its own filter.
            var layerPictures = Context.tblPictureLayers
                .Join(Context.tblPictureLayerSelections,
                      layer => layer.lPictureID,
                      selection => selection.lPictureID,
                      (layer, selection) => new { Layer = layer, Selection = selection });

            // Check if the Picture fileDisplay with the Selection exists
            if (layerPictures.Any(a => a.Layer.sFileDisplay == fileDisplay & a.Selection.lSelectionID == selectionId
                                       & a.Selection.bDeleted == 0))
            {
                return -1;
            }

            //if the selecion is marked as deleted
            var layerPicture = await layerPictures
                .FirstOrDefaultAsync(data => data.Layer.sFileDisplay == fileDisplay && data.Selection.lSelectionID == selectionId)
                .ConfigureAwait(false);
            // A link that was soft-deleted earlier is revived rather than duplicated, keeping at
            // most one link row per picture and selection along this path.
            if (layerPicture?.Selection != null && layerPicture.Selection.bDeleted == 1)
            {
                layerPicture.Selection.bDeleted = 0;
                await Context.SaveChangesAsync().ConfigureAwait(false);
                return layerPicture.Layer.lPictureID;
            }

            // Check if the Picture fileDisplay exists
            var existingPictureLayer = await Context.tblPictureLayers
                .FirstOrDefaultAsync(data => data.sFileDisplay == fileDisplay && data.bDeleted == 0)
                .ConfigureAwait(false);

            // Creating a link needs a picture row whose own bDeleted is 0.
            if (existingPictureLayer is null) return -1;

            var newSelection = new tblPictureLayerSelection
            {
                lPictureID = existingPictureLayer.lPictureID,
                lSelectionID = selectionId,
                bVisible = true,
                dOpacity = 1,
                bDeleted = 0
            };

            // Add the new entry to the database
            Context.tblPictureLayerSelections.Add(newSelection);

            // Save the changes to the database
            await Context.SaveChangesAsync().ConfigureAwait(false);

            // Return the new PictureLayerID
            return existingPictureLayer.lPictureID;
        }

        /// <summary>
        /// Overwrites the corner coordinates on the picture row and the visibility and opacity on
        /// this selection's link. Returns the number of rows SaveChangesAsync wrote; First and
        /// FirstAsync throw if the picture or link is missing.
        /// </summary>
        public async Task<int> UpdatePictureLayerAsync(int selectionId, PictureLayer pictureLayer)
        {
            var updatePicture = await Context.tblPictureLayers.Where(x => x.sFileDisplay == pictureLayer.FileDisplay).FirstAsync().ConfigureAwait(false);
            var pictureId = Convert.ToInt32(updatePicture.lPictureID);
            var updatePictureSelection = Context.tblPictureLayerSelections.Where(y =>
            y.lPictureID == pictureId && y.lSelectionID == selectionId).First();

            updatePicture.dxBottomLeft = pictureLayer.XBottomLeft;
            updatePicture.dyBottomLeft = pictureLayer.YBottomLeft;
            updatePicture.dxTopRight = pictureLayer.XTopRight;
            updatePicture.dyTopRight = pictureLayer.YTopRight;
            // Visibility and opacity are stored per selection, so other selections showing the
            // same picture keep their own values.
            updatePictureSelection.bVisible = pictureLayer.Visible;
            updatePictureSelection.dOpacity = pictureLayer.Opacity;

            return await Context.SaveChangesAsync().ConfigureAwait(false);
        }
    }
}
