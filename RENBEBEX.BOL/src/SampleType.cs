/*
 * Adds, updates, lists, reads and permanently deletes sample types behind
 * ILegacySampleTypeRepository. Each method opens its own context from the stored settings and
 * disposes it before returning. AddSampleType and UpdateSampleType share one stored procedure and
 * an in-out ID parameter. The procedure is given 0 for a new record or the existing ID for an
 * update, and its written-back value is returned. Listing and single reads go straight to
 * tblSampleTypes. A missing ID gives a blank object on reads but an exception on delete.
 */
using System.Data;
using System.Security.Principal;
using RENBEBEX.DAL;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Interfaces;

namespace RENBEBEX.BOL
{
  public class SampleType  : ILegacySampleTypeRepository
  {
    /// <summary>
    /// Kept so that every call can open a fresh context for the configured database.
    /// </summary>
    readonly ISettings _settings;

    public SampleType(ISettings settings)
    {
      _settings = settings;
    }
    public int AddSampleType(ClientData.SitesSamplePoints.SampleType sampleType, int? updateUserId)
    {
      // Seeded with 0 and made InputOutput so the procedure can write the resulting ID back; the
      // value is read only after the call.
      var plSampleTypeID = DataDBContext.CreateSqlParameter("plSampleTypeID", 0, SqlDbType.Int);
      plSampleTypeID.Direction = ParameterDirection.InputOutput;

      using (var context = DalManager.MP5DAL(_settings))
      {
        context.sp_AddSampleType(sampleType.sName, plSampleTypeID, updateUserId);
        // A direct cast, so a DBNull written back by the procedure would throw.
        var intValue = (int)plSampleTypeID.Value;
        return intValue;
      }
        
    }

    public int UpdateSampleType(ClientData.SitesSamplePoints.SampleType sampleType, int? updateUserId)
    {
      // Same procedure as AddSampleType; the only difference is the seeded ID, for example 7
      // instead of 0, and the method returns whatever the procedure writes back.
      var plSampleTypeID = DataDBContext.CreateSqlParameter("plSampleTypeID", sampleType.ID, SqlDbType.Int);
      plSampleTypeID.Direction = ParameterDirection.InputOutput;
      using (var context = DalManager.MP5DAL(_settings))
      {
        context.sp_AddSampleType(sampleType.sName, plSampleTypeID, updateUserId);
        var intValue = (int)plSampleTypeID.Value;

        return intValue;
      }
    }

    public List<ClientData.SitesSamplePoints.SampleType> ListSampleTypes()
    {
      using (var context = DalManager.MP5DAL(_settings))
      {
        // A missing special rule ID is stored as 0 in ruleid; the projection runs in the query and
        // is materialised before the context closes.
        return context.tblSampleTypes.Select(st => new ClientData.SitesSamplePoints.SampleType()
        {
          ID = st.lSampleTypeID,
          ruleid=st.lSampleTypeSpecialRuleID??0,
          sDescription = st.sDescription,
          sName = st.sSampleType
        }).ToList();
      }
    }

    public ClientData.SitesSamplePoints.SampleType GetSampleType(int sampleTypeId)
    {
      using (var context = DalManager.MP5DAL(_settings))
      {
        var dataSampleType = context.tblSampleTypes.Where(dataSampleType1 => dataSampleType1.lSampleTypeID == sampleTypeId).FirstOrDefault();
        // When no row matches, a SampleType with default values is returned instead of null; even
        // on a match only ID and name are copied, not description.
        var sampleType = new ClientData.SitesSamplePoints.SampleType();
        if (dataSampleType != null)
        {
          sampleType.ID = dataSampleType.lSampleTypeID;
          sampleType.sName = dataSampleType.sSampleType;
        }
        return sampleType;
      }

    }

    public void DeleteSampleTypePermanently(int sampleTypeId)
    {
      using (var context = DalManager.MP5DAL(_settings))
      {
        // First throws when the ID is absent, so nothing is removed or saved for an unknown sample
        // type.
        var dataSampleType = context.tblSampleTypes.Where(dataSampleType1 => dataSampleType1.lSampleTypeID == sampleTypeId).First();
        context.tblSampleTypes.Remove(dataSampleType);
        context.SaveChanges();
      }
    }

  }
}
