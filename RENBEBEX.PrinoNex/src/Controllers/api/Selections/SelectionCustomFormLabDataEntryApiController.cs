/*
 * Builds the blank grid that a lab data-entry form starts from for one selection. GetAll chooses
 * the variable columns, either from one suite in selection order or from the whole selection. It
 * copies each one into a value-bearing column with an empty value. It returns a list with one
 * HEADER row first, then one DATA row per sample point. Nothing is saved here, and every cell
 * starts blank, so three sample points give four rows.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections;
[ObjectAuthorize(BOL.Domain.Enums.Objects.ObjectType.Selection)]
[Route("api/{databaseId:int}/selections/{selectionId:int}/customforms/0600C8F8-EEA2-48FD-B0AA-1BE94739012B")]
[ApiController]
[UnchangedCase]
public class SelectionCustomFormLabDataEntryApiController : ControllerBase
{
    #region private variables

    private readonly ILegacySelectionRepository _selectionRepository;

    public SelectionCustomFormLabDataEntryApiController(ILegacySelectionRepository selectionRepository)
    {
        _selectionRepository = selectionRepository;
    }
    #endregion

    [Route("{variableSuiteId:int}")]
    [HttpGet]
    public IActionResult GetAll(int selectionId, int variableSuiteId)
    {
        var rows = new List<LabDataEntryTable>();
        var variables = new List<VariableShort>();

        // A positive suite id narrows the columns to that suite. Zero or a negative id falls back
        // to every variable in the selection.
        if (variableSuiteId > 0)
        {
            variables = _selectionRepository.GetVariablesInSuiteInSelectionOrder(selectionId, variableSuiteId);
        }
        else
        {
            variables = _selectionRepository.GetVariables(selectionId);
        }

        var vars = new List<VariableWithValue>();
        var samplePoints = _selectionRepository.GetSamplePoints(selectionId);

        foreach (var item in variables)
        {
            // Each column keeps the variable's id, names, unit, multiplier, range and decimals,
            // but starts with an empty sValue for entry.
            var variable = new VariableWithValue()
            {
                ID = item.ID,
                sLongName = item.sLongName,
                sShortName = item.sShortName,
                lUnitID = item.lUnitID,
                sUnit = item.sUnit,
                dMultipler = item.dMultipler,
                dMin = item.dMin,
                dMax = item.dMax,
                lDecimals = item.lDecimals,
                sValue = ""
            };
            vars.Add(variable);
        }

        // The header row carries only the column list, with no sample point or dates.
        var headerRow = new LabDataEntryTable
        {
            rowType = "HEADER",
            vars = vars
        };
        rows.Add(headerRow);

        foreach (var item in samplePoints)
        {
            // Method, reference and both dates start empty. Every row, the header included, points
            // at the same vars list instance, so changing the items in one row's list changes them
            // in all rows.
            var row = new LabDataEntryTable
            {
                rowType = "DATA",
                samplePointID = item.ID,
                samplePoint = item.sLongName,
                method = "",
                sampleRef = "",
                sampleDate = null,
                analysisDate = null,
                vars = vars
            };

            rows.Add(row);
        }
        return Ok(rows);
    }
}
