/*
 * Declares read-only lookups for contacts (full and filtered), stored selections as IDAndName,
 * sample types and units, each returned as an IEnumerable of client-data shapes.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.ClientData.Variables;

namespace RENBEBEX.BOL.Interfaces;

public interface IMpDesktopRepository
{
    IEnumerable<ContactShort> GetContacts();

    IEnumerable<ContactShort> ListFilteredContactsFast();

    IEnumerable<IDAndName> ListStoredSelections();

    IEnumerable<VariableSuiteSampleTypeShort> SampleType_List();

    IEnumerable<VariableSuiteUnitShort> ListUnits();
}
