/*
 * Turns the rows of a selection's data procedure into DataWithCoordinate objects. Each object
 * carries sample point, source, variable and sample type IDs, a value, and an X, Y, Z location.
 */
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.Data;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    /*
     * This class manages data repository
     */
    public class DataRepository : baseMP5DBRepository, IDataRepository
    {
        /// <summary>
        /// Takes a supplied context rather than a database ID.
        /// </summary>
        public DataRepository(MPCurrentDB context)
            : base(context)
        { }

        public IReadOnlyList<DataWithCoordinate> GetDataWithCoordinates(int selectionId)
        {
            // GetValueOrDefault turns null IDs and coordinates into 0. For example, a row with no
            // location gets X, Y and Z of 0. Value is copied as it is, and ToList runs the query
            // before returning.
            return MP5DB.usp_Data_ListWithCoordinates(selectionId).Select(d => new DataWithCoordinate
            {
                DataId = d.lDataID.GetValueOrDefault(),
                SamplePointId = d.lSamplePointId.GetValueOrDefault(),
                SourceId = d.lSourceId.GetValueOrDefault(),
                VariableId = d.lVariableId.GetValueOrDefault(),
                SampleTypeId = d.lSampleTypeId.GetValueOrDefault(),
                Value = d.Value,
                Coordinate = new Coordinate
                {
                    X = d.dLocationX.GetValueOrDefault(),
                    Y = d.dLocationY.GetValueOrDefault(),
                    Z = d.dLocationZ.GetValueOrDefault()
                }
            }).ToList();
        }

    }
}
