/*
 * Declares fetching a selection's data rows with coordinates as a read-only list.
 */
using RENBEBEX.BOL.ClientData.Data;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces {
    public interface IDataRepository {
        IReadOnlyList<DataWithCoordinate> GetDataWithCoordinates(int selectionId);
    }
}
