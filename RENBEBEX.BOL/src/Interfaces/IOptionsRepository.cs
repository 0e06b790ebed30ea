/*
 * Declares synchronous option reads: invalid file types, an exclusion check by extension,
 * long-name flags for graphs, maximum name lengths, and loading the full Options object.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces;

public interface IOptionsRepository
{
    List<string> GetInvalidFileTypes();
    bool IsFileTypeOnExclusionList(string fileExtension);
    bool UseVariableLongNamesInGraphs();
    bool UseSamplePointLongNameInGraphs();
    int VariableLongNameGetMaximumLength();
    int VariableShortNameGetMaximumLength();
    Options LoadWebOptions();
}
