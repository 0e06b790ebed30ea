/*
 * Holds a sample point's long name, loaded by stored procedure when built from an ID; neither
 * constructor sets lSamplePointID.
 */
using System;
using System.Linq;
using System.Security.Principal;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL
{
  public class MP5SamplePoint 
  {
    readonly DataDBContext _mp5Db;

    public int? lSamplePointID { get; set; }
    public string sLongName { get; set; }

    public MP5SamplePoint() 
    {
      var mySettings = new Settings();
      _mp5Db = DalManager.MP5DAL(mySettings.CurrentDatabaseID);
    }

    public MP5SamplePoint(int samplePointId) 
    {
      var mySettings = new Settings();
      _mp5Db = DalManager.MP5DAL(mySettings.CurrentDatabaseID);
      // Single throws unless exactly one row comes back; empty strings fill the other two
      // arguments.
      var results = _mp5Db.sp_LoadSamplePoint(samplePointId, "", "").Single();
      sLongName = results.sLongName;
    }
  }
}
