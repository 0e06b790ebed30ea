/*
 * Declares synchronous unit add, load, update, list and permanent-delete operations; adds and
 * updates return an int.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Variables;

namespace RENBEBEX.BOL.Interfaces;

public interface ILegacyUnitRepository
{
    int AddUnit(Unit unit, int? updateUserId);

    int AddNewUnit(string sUnit);

    Unit GetUnit(int unitId);

    int UpdateUnit(Unit unit, int? updateUserId);

    List<Unit> ListUnits();

    void DeleteUnitPermanently(int unitId);
}
