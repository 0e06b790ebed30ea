/*
 * Gives one option for a variable: its id, a nullable option text and a DisplayName string.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class usp_VisitRecord_ListVariableOptions_Result
{
    public int lVariableID { get; set; }
    public string? sOptionText { get; set; }
    public string DisplayName { get; set; }
}
