/*
 * Picture layers seen from a selection: fetch one by selection and picture id, or list the layers
 * inside or outside it.
 */
using RENBEBEX.BOL.ClientData.FilesAndHyperlinks;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces
{
	public interface IPictureLayerRepository
	{
		PictureLayerShort Get(int selectionId, int pictureId);

		List<PictureLayerShort> GetPictureLayersNotInSelection(int selectionId);

		List<PictureLayerShort> GetPictureLayersInSelection(int selectionId);
	}
}
