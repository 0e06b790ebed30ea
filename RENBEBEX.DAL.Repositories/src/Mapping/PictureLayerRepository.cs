/*
 * Queries picture layers against a selection through MP5DB, ignoring soft-deleted layers and
 * soft-deleted links in tblPictureLayerSelections. One method lists layers with no live link to
 * the selection and fills only the file name and display name. The other two join layers to their
 * link rows, so each result carries the link's visibility and opacity alongside the layer's own
 * fields. All three build LINQ queries that run when ToList or FirstOrDefault is called.
 */
using RENBEBEX.BOL.ClientData.FilesAndHyperlinks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping;
using RENBEBEX.DAL.Entities.Mapping;

namespace RENBEBEX.DAL.Repositories.Mapping
{
    public class PictureLayerRepository : baseMP5DBRepository, IPictureLayerRepository
    {
        /// <summary>
        /// A layer linked to the selection only through deleted links still counts as not in it.
        /// For example, a layer whose only link to selection 7 has bDeleted set is returned for
        /// selectionId 7.
        /// </summary>
        public List<PictureLayerShort> GetPictureLayersNotInSelection(int selectionId)
        {
            // Only sFileName and sFileDisplay are filled, and every other PictureLayerShort member
            // keeps its default value.
            return MP5DB.tblPictureLayers
                .Where(p => !p.bDeleted)
                .Where(p => !p.tblPictureLayerSelections.Any(s => !s.bDeleted && s.lSelectionID == selectionId))
                .Select(layer => new PictureLayerShort
                {
                    sFileName = layer.sFileName,
                    sFileDisplay = layer.sFileDisplay,
                }).ToList();
        }

        /// <summary>
        /// The inner join yields one row per link, so a layer appears once for each live link it
        /// has to this selection. Layers with no link are left out.
        /// </summary>
        public List<PictureLayerShort> GetPictureLayersInSelection(int selectionId)
        {
            // Visibility and opacity come from the link row, so the same layer can be shown
            // differently in other selections, while the other fields come from the layer row.
            return MP5DB.tblPictureLayers
                .Join(MP5DB.tblPictureLayerSelections, 
                layer => layer.lPictureLayerID, 
                selection => selection.lPictureLayerID, 
                (layer, selection) => new { Layer = layer, Selection = selection })
                .Where(data => !data.Layer.bDeleted)
                .Where(data => data.Selection.lSelectionID == selectionId && !data.Selection.bDeleted)
                .Select(data => new PictureLayerShort()
                {
                    lPictureLayerID = data.Layer.lPictureLayerID,
                    sDescription = data.Layer.sDescription,
                    sFileName = data.Layer.sFileName,
                    dxBottomLeft = data.Layer.dxBottomLeft,
                    dyBottomLeft = data.Layer.dyBottomLeft,
                    dxTopRight = data.Layer.dxTopRight,
                    dyTopRight = data.Layer.dyTopRight,
                    dpWidth = data.Layer.dpWidth,
                    dpHeight = data.Layer.dpHeight,
                    sAuthor = data.Layer.sAuthor,
                    dtDate = data.Layer.dtDate,
                    bDeleted = data.Layer.bDeleted,
                    dtUpdate = data.Layer.dtUpdate,
                    oFile = data.Layer.oFile,
                    lUpdateUserID = data.Layer.lUpdateUserID,
                    sFileDisplay = data.Layer.sFileDisplay,
                    bVisible = data.Selection.bVisible,
                    dOpacity = data.Selection.dOpacity,
                    lSelectionID = data.Layer.lSelectionID
                })
                .ToList();
        }

        /// <summary>
        /// Returns null when the layer is deleted, is not linked to the selection or has only
        /// deleted links. When there are several live links, the first row found is used.
        /// </summary>
        public PictureLayerShort Get(int selectionId, int pictureId)
        {
            // Uses the same join and projection as GetPictureLayersInSelection, narrowed to one
            // picture ID.
            return MP5DB.tblPictureLayers
                .Join(MP5DB.tblPictureLayerSelections,
                layer => layer.lPictureLayerID,
                selection => selection.lPictureLayerID,
                (layer, selection) => new { Layer = layer, Selection = selection })
                .Where(data => !data.Layer.bDeleted && data.Layer.lPictureLayerID == pictureId)
                .Where(data => data.Selection.lSelectionID == selectionId && !data.Selection.bDeleted)
                .Select(data => new PictureLayerShort()
                {
                    lPictureLayerID = data.Layer.lPictureLayerID,
                    sDescription = data.Layer.sDescription,
                    sFileName = data.Layer.sFileName,
                    dxBottomLeft = data.Layer.dxBottomLeft,
                    dyBottomLeft = data.Layer.dyBottomLeft,
                    dxTopRight = data.Layer.dxTopRight,
                    dyTopRight = data.Layer.dyTopRight,
                    dpWidth = data.Layer.dpWidth,
                    dpHeight = data.Layer.dpHeight,
                    sAuthor = data.Layer.sAuthor,
                    dtDate = data.Layer.dtDate,
                    bDeleted = data.Layer.bDeleted,
                    dtUpdate = data.Layer.dtUpdate,
                    oFile = data.Layer.oFile,
                    lUpdateUserID = data.Layer.lUpdateUserID,
                    sFileDisplay = data.Layer.sFileDisplay,
                    bVisible = data.Selection.bVisible,
                    dOpacity = data.Selection.dOpacity,
                    lSelectionID = data.Layer.lSelectionID
                })
                .FirstOrDefault();
        }
    }
}
