/*
 * Describes one row with a row type, sample point id and name, method, sample reference, sample
 * and analysis dates, and a list of variables with values.
 */
using RENBEBEX.BOL.ClientData.Variables;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData;
public class LabDataEntryTable
{
    public string rowType { get; set; }
    public long? samplePointID { get; set; }
    public string samplePoint { get; set; }
    public string method { get; set; }
    public string sampleRef { get; set; }
    public DateTime? sampleDate { get; set; }
    public DateTime? analysisDate { get; set; }
    /// <summary>
    /// vars has no initializer, so it is null until assigned.
    /// </summary>
    public List<VariableWithValue> vars { get; set; }
}
