/*
 * A row with a count, file name, status id and import date. Unlike ImportDateResponse, it has no
 * Id.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Importing;

public class SampledDateResponse
{
    public long Count { get; set; }

    public string FileName { get; set; }

    public int StatusId { get; set; }

    public DateTime ImportDate { get; set; }
}
