/*
 * One obligation condition with its parent obligation id and name; optional type, contact,
 * selection and dashboard ids; compliance fields; linked documents; and fifteen string fields in
 * three groups of five.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Documents;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Obligation;

public class ObligationConditionResponse
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Comment { get; set; }
    public int? TypeId { get; set; }
    public int? ResponsibleContact { get; set; }
    public int? SelectionId { get; set; }
    public int? DashboardId { get; set; }
    /// <summary>
    /// SelectionAccess and DashboardAccess start as true, so a response that never sets them
    /// reports true for both.
    /// </summary>
    public bool SelectionAccess { get; set; } = true;
    public bool DashboardAccess { get; set; } = true;
    public int ObligationId { get; set; }
    public string ObligationName { get; set; }
    public IEnumerable<Document> Links { get; set; }
    /// <summary>
    /// IsCompliant is nullable, so null is kept apart from false. ObligationComplianceStatus is a
    /// separate nullable int, and nothing here links the two.
    /// </summary>
    public bool? IsCompliant { get; set; }
    public bool IsSignificant { get; set; }
    public int? ObligationComplianceStatus { get; set; }
    
    /// <summary>
    /// UDF1–UDF5, S1UDF1–S1UDF5 and S2UDF1–S2UDF5 are fifteen plain strings. No code in this class
    /// gives them meaning or ties them to other fields.
    /// </summary>
    public string UDF1 { get; set; }
    public string UDF2 { get; set; }
    public string UDF3 { get; set; }
    public string UDF4 { get; set; }
    public string UDF5 { get; set; }
    
    public string S1UDF1 { get; set; }
    public string S1UDF2 { get; set; }
    public string S1UDF3 { get; set; }
    public string S1UDF4 { get; set; }
    public string S1UDF5 { get; set; }
    
    public string S2UDF1 { get; set; }
    public string S2UDF2 { get; set; }
    public string S2UDF3 { get; set; }
    public string S2UDF4 { get; set; }
    public string S2UDF5 { get; set; }
}
