/*
 * Creates a data type through a stored procedure on the current database and returns it wrapped as
 * a business-layer DataType.
 */
using RENBEBEX.DAL;
using System;

namespace RENBEBEX.BOL
{
    public sealed class DataTypeManager
    {
        public static DataType AddNew(string dataTypeName, Guid webUserGuid, int mp5UserId)
        {
            Settings _Settings = new Settings();

            using(DataDBContext _Context = DalManager.MP5DAL(_Settings.CurrentDatabaseID))
            {
                tblDataType _DataType = _Context.usp_DataType_New(dataTypeName, webUserGuid, mp5UserId);

                // The result is wrapped before the context is disposed.
                return new DataType(_DataType);
            }
        }
    }
}
