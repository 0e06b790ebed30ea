/*
 * Saves, loads and deletes variable suites and their variable links through stored procedures. One
 * context is opened from the given settings in the constructor and shared by all methods.
 * SaveSuite passes the suite ID through an in-out parameter and returns the ID written back.
 * DeleteSuite also clears favourites that point at the suite.
 */
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.DAL;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System;
using RENBEBEX.BOL.ClientData.Variables;

namespace RENBEBEX.BOL
{
  public class Suite
  {
    readonly DataDBContext _mp5Db;

    public Suite(Settings settings)
    {
      _mp5Db = DalManager.MP5DAL(settings.CurrentDatabaseID);
    }

    public List<int> SaveSuite(int? suiteId, string longName, string shortName, int? updateUserId, DateTime? updateDateTime, string comment, int sampleTypeId)
    {
      // Seeded with suiteId, which may be null, and made InputOutput so the procedure can write
      // the saved suite's ID back.
      var plSuiteId = DataDBContext.CreateSqlParameter("plSuiteID", suiteId, SqlDbType.Int);
      plSuiteId.Direction = ParameterDirection.InputOutput;

      _mp5Db.sp_SaveSuite(plSuiteId, longName, shortName, updateUserId, updateDateTime, comment, sampleTypeId, "", "", "", "", "");

      // Convert.ToInt32 with invariant culture; a DBNull left in the parameter would throw.
      var returnedSuiteID = Convert.ToInt32(plSuiteId.Value, System.Globalization.CultureInfo.InvariantCulture);

      // The single ID is wrapped in a list, so saving suite 15 returns [15].
      var returnList = new List<int>
      {
        returnedSuiteID
      };
      return returnList;
    }

    


    public List<string> RemoveSuiteVariables(int? suiteId)
    {
      var message = new List<string>();
      // Any exception is swallowed; the caller sees only a one-item list holding "success" or
      // "error".
      try
      {
        _mp5Db.sp_RemoveSuiteVariables(suiteId);
        message.Add("success");
      }
      catch (Exception)
      {
        message.Add("error");
      }

      return message;
    }

    public void AddSuiteVariableLink(int? suiteId, int? variableId)
    {
      _mp5Db.sp_AddSuiteVariableLink(suiteId, variableId, false);
    }

    public List<VariableSuiteSuiteShort> LoadSuite(int? suiteId)
    {
      var suite = from sites in _mp5Db.sp_LoadSuite(suiteId)
                  select new VariableSuiteSuiteShort(sites);

      return suite.ToList();
    }

    public void DeleteSuite(int suiteId, int? updateUserId, int? statusId)
    {
      _mp5Db.sp_DeleteSuite(suiteId, updateUserId, (byte?)statusId);
      // Favourites are keyed by "SUITF" plus the ID, so suite 12 clears "SUITF12". This runs after
      // the delete as a separate call.
      _mp5Db.usp_Favourite_ClearByObjectKey("SUITF" + suiteId);
    }
  }
}
