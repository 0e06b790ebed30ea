/*
 * Adds, updates, reads, lists and permanently deletes units behind ILegacyUnitRepository. Unlike
 * SampleType, it opens one context in the constructor and shares it across all methods. AddUnit
 * and UpdateUnit use one stored procedure with an in-out ID: 0 for a new unit, the existing ID for
 * an update. AddNewUnit instead inserts a tblUnit row directly through the context. A missing ID
 * yields a blank Unit from GetUnit but an exception from DeleteUnitPermanently.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using RENBEBEX.DAL;
using System.Linq;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.Interfaces;

namespace RENBEBEX.BOL
{
  public class Unit : ILegacyUnitRepository
  {
    readonly ISettings _settings;
    /// <summary>
    /// Lives as long as the Unit instance and is shared by every method.
    /// </summary>
    readonly DataDBContext _context;

    public Unit(ISettings settings)
    {
      _settings = settings;
      _context = DalManager.MP5DAL(_settings);
    }

    public int AddUnit(ClientData.Variables.Unit unit, int? updateUserId)
    {
      // Seeded with 0 and made InputOutput; the procedure writes the unit's ID back and it is read
      // after the call.
      var plUnitID = DataDBContext.CreateSqlParameter("plUnitID", 0, SqlDbType.Int);
      plUnitID.Direction = ParameterDirection.InputOutput;
      _context.sp_AddUnit(plUnitID, unit.sUnit, updateUserId);
      var intValue = (int)plUnitID.Value;
      return intValue;
    }

    public int AddNewUnit(string sUnit)
    {
      // Skips the procedure: the row is marked not deleted with 0, stamped with local time, and
      // its key is read from the entity after SaveChanges.
      var plUnitID = new tblUnit {sUnit = sUnit, bDeleted = 0, dtChanged = DateTime.Now };
      _context.tblUnits.Add(plUnitID);
      _context.SaveChanges();
      var intValue = plUnitID.lUnitID;
      return intValue;
    }

    public ClientData.Variables.Unit GetUnit(int unitId)
    {
      // A blank Unit, not null, comes back when no row matches.
      var dataUnit = _context.tblUnits.Where(dataUnit1 => dataUnit1.lUnitID == unitId).FirstOrDefault();
      var unit = new ClientData.Variables.Unit();
      if (dataUnit != null)
      {
        unit.ID = dataUnit.lUnitID;
        unit.sUnit = dataUnit.sUnit;
      }
      return unit;
    }

    public int UpdateUnit(ClientData.Variables.Unit unit, int? updateUserId)
    {
      // Same procedure as AddUnit, seeded with the existing ID instead of 0.
      var plUnitID = DataDBContext.CreateSqlParameter("plUnitID", unit.ID, SqlDbType.Int);
      plUnitID.Direction = ParameterDirection.InputOutput;
      _context.sp_AddUnit(plUnitID, unit.sUnit, updateUserId);
      var intValue = (int)plUnitID.Value;
      return intValue;
    }

    public List<ClientData.Variables.Unit> ListUnits()
    {
      // bDeleted is stored as a number, and only 1 maps to true, so 0 or any other value reads as
      // not deleted.
      return _context.tblUnits.Select(u => new ClientData.Variables.Unit
      {
        ID = u.lUnitID,
        sUnit = u.sUnit,
        bDeleted = u.bDeleted == 1,
        dtChanged = u.dtChanged
      }).ToList();
    }

    public void DeleteUnitPermanently(int unitId)
    {
      // First throws when no unit has this ID, before anything is removed.
      var dataUnit = _context.tblUnits.Where(dataUnit1 => dataUnit1.lUnitID == unitId).First();
      _context.tblUnits.Remove(dataUnit);
      _context.SaveChanges();
    }

  }
}
