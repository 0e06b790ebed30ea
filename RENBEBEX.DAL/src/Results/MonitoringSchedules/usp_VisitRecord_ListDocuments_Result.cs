/*
 * Describes one document tied to lObjectID: file name and display text, an MD5 string, size,
 * optional picture bytes, author, description, coordinates, category and update fields.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class usp_VisitRecord_ListDocuments_Result
{
    public bool bDeleted { get; set; }
    public int? CategoryID { get; set; }
    public DateTime? dtDate { get; set; }
    public DateTime? dtUpdate { get; set; }
    /// <summary>
    /// Nullable doubles hold X and Y with the _BR and _TL suffixes, plus a single dZ.
    /// </summary>
    public double? dX_BR { get; set; }
    public double? dX_TL { get; set; }
    public double? dY_BR { get; set; }
    public double? dY_TL { get; set; }
    public double? dZ { get; set; }
    /// <summary>
    /// FileSize is a nullable decimal rather than an integer type.
    /// </summary>
    public decimal? FileSize { get; set; }
    /// <summary>
    /// A nullable byte array, so each row read can hold the whole picture in memory.
    /// </summary>
    public byte[]? iPicture { get; set; }
    public int? lEmbeddedFileID { get; set; }
    public long lObjectID { get; set; }
    public int lDocumentId { get; set; }
    public byte? lStatusID { get; set; }
    public int? lUpdateUserID { get; set; }
    public string sAuthor { get; set; }
    public string sDescription { get; set; }
    public string sFileDisplay { get; set; }
    public string sFileName { get; set; }
    public string sMD5 { get; set; }
    public string SamplePointName { get; set; }
    public string sUpdateUser { get; set; }
}
