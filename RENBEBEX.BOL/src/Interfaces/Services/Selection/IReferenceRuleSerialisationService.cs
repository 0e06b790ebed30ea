/*
 * Declares conversion of match rules to and from a single serialised string.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.MatchRule;

namespace RENBEBEX.BOL.Interfaces.Services.Selection;

public interface IReferenceRuleSerialisationService
{
    IEnumerable<Rule> Deserialise(string serialisedString);

    string Serialise(IEnumerable<Rule> matches);
}
