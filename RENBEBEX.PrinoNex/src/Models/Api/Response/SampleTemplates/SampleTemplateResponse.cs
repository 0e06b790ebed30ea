/*
 * A sample template with its data source, description, status and update details, plus cost
 * history, variable and variable suite ids, containers, documents and user-defined values. It is
 * built on StandardEntityResponse.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;

namespace RENBEBEX.PrinoNex.Models.Api.Response.SampleTemplates;

public class SampleTemplateResponse : StandardEntityResponse
{
	public int Id { get; set; }

	public string Name { get; set; }

	public int DataSourceId { get; set; }

	public string Description { get; set; }

	/// <summary>
	/// Status is a plain int here, not the StatusState enum used by the sample point responses.
	/// </summary>
	public int Status { get; set; }

	public int UpdateUserId { get; set; }

	public DateTime UpdateDate { get; set; }

	/// <summary>
	/// Every collection here starts empty. Only Documents is an ICollection; the rest are exposed
	/// as IEnumerable, so Documents is the only one that can be added to through its property.
	/// </summary>
	public IEnumerable<SampleTemplateCostHistoryResponse> CostHistory { get; } = new List<SampleTemplateCostHistoryResponse>();

    public IEnumerable<int> VariableIds { get; } = new List<int>();

    public IEnumerable<int> VariableSuiteIds { get; } = new List<int>();

    public IEnumerable<SampleTemplateContainerResponse> Containers { get; } = new List<SampleTemplateContainerResponse>();

	public ICollection<Documents.DocumentResponse> Documents { get; } = new List<Documents.DocumentResponse>();

	public IEnumerable<KeyValuePair<int,string>> UserDefinedValues { get; } = new List<KeyValuePair<int,string>>();
}
