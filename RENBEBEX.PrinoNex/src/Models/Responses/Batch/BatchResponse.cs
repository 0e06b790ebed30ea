/*
 * Reports one import batch: its auto import, input source and format, checking and processing
 * dates, record counts and attached documents, on top of the members inherited from
 * StandardEntityResponse.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Batch;

public class BatchResponse : StandardEntityResponse
{
   public int      AllFail                               { get; set; }
   public int?     AutoImportId                          { get; set; }
   public string?  AutoImportName                        { get; set; }
   public string?  CheckedBy                             { get; set; }
   public string?  DataFormat                            { get; set; }
   /// <summary>
   /// Each date is nullable, so an absent date is null rather than DateTime.MinValue.
   /// </summary>
   public DateTime? DateAdded                            { get; set; }
   public DateTime? DateChecked                          { get; set; }
   public DateTime? DateLastProcess                      { get; set; }
   public DateTime? DateRecordsEnd                       { get; set; }
   public DateTime? DateRecordsStart                     { get; set; }
   public int?     EmbeddedFileId                        { get; set; }
   public bool     HasBeenChecked                        { get; set; }
   /// <summary>
   /// A nullable int, not a bool like HasBeenChecked, so it is compared against numbers rather than
   /// true or false.
   /// </summary>
   public int?     HasBeenDeleted                        { get; set; }
   public int      Id                                    { get; set; }
   public ImportStatus? ImportStatus                     { get; set; }
   public string?  InputSource                           { get; set; }
   public string?  Name                                  { get; set; }
   /// <summary>
   /// The record counts mix nullable and plain ints: the nullable ones can be absent, while
   /// NumberOfRecordsMovedToNewBatch and NumberOfRecordsToBeResolved read 0 when never assigned.
   /// </summary>
   public int?     NumberOfRecordsDiscarded              { get; set; }
   public int?     NumberOfRecordsImported               { get; set; }
   public int?     NumberOfRecordsOriginallyInBatch      { get; set; }
   public int      NumberOfRecordsMovedToNewBatch        { get; set; }
   public int      NumberOfRecordsToBeResolved           { get; set; }
   public int?     NumberOfRecordsPlacedInImportProcessor { get; set; }
   public int?     OriginalDataFileId                    { get; set; }
   /// <summary>
   /// Not nullable, so it reads 0 when never assigned.
   /// </summary>
   public int      ParentCategoryId                      { get; set; }
   public int?     OriginalRecords                       { get; set; }
   public DateTime? SampleDateStart                      { get; set; }
   public DateTime? SampleDateEnd                        { get; set; }
   public string?  Initiators                            { get; set; }

   /// <summary>
   /// Holds domain Document objects directly rather than the DocumentResponse items other responses
   /// use; get-only, it starts empty.
   /// </summary>
   public ICollection<Document> Documents { get; } = new List<Document>();
}
