/*
 * One import file entry: an id, file name, status id, import date and a long Count.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Importing;

public class ImportDateResponse
{
    public int Id { get; set; }

    public string FileName { get; set; }

    public int StatusId { get; set; }

    public DateTime ImportDate { get; set; }

    public long Count { get; set; }
}
