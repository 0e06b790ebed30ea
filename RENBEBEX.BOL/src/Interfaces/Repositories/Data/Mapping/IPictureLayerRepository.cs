/*
 * Declares synchronous reads of short picture layer records: one record found by selection and
 * picture id, or lists of the layers inside or outside a selection.
 */
using RENBEBEX.BOL.ClientData.FilesAndHyperlinks;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping
{
    public interface IPictureLayerRepository
    {
        PictureLayerShort Get(int selectionId, int pictureId);
        List<PictureLayerShort> GetPictureLayersNotInSelection(int selectionId);
        List<PictureLayerShort> GetPictureLayersInSelection(int selectionId);
    }
}
