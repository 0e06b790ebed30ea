/*
 * Compares a sample point read from an import file with the stored SamplePoint and returns an
 * ObjectImportFieldChange for each differing field, holding the database field name and the
 * imported value as text. DetectedChanges checks the fixed fields in a set order, then each
 * imported user defined value, using udfMappings to turn a udf id into its field name. Null
 * strings count as empty, null numbers as 0.0, and carriage returns are dropped from multi-line
 * text, so these differences never register as changes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;


namespace RENBEBEX.BOL.Domain.Objects
{
  /// <summary>
  /// Imported sample point.
  /// </summary>
  public class ObjectImportSamplePoint
  {
    public int SamplePointId { get; set; }
    public string LongName { get; set; }
    public string ShortName { get; set; }
    public string SiteLongName { get; set; }
    public double? MainLocX { get; set; }
    public double? MainLocY { get; set; }
    public double? MainLocZ { get; set; }
    public double? SecLocX { get; set; }
    public double? SecLocY { get; set; }
    public double? SecLocZ { get; set; }
    public string SamplePointTypeName { get; set; }
    public int? SamplePointTypeId { get; set; }
    public string Comment { get; set; }
    public int? ContactId { get; set; }
    public string ContactName { get; set; }
    public string Projection { get; set; }
    public string Datum { get; set; }
    public string FieldInstruction { get; set; }
    public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(15);

    /// <summary>Builds a list of database fields with their new values.</summary>
    public IEnumerable<ObjectImportFieldChange> DetectedChanges(SamplePoint existingSamplePoint,
      IEnumerable<ObjectImportUdfMapping> udfMappings)
    {
      // Starts empty, so a row that matches the stored sample point in every checked field yields
      // an empty list.
      var result = new List<ObjectImportFieldChange>();

      // Both sides are trimmed, so " Well A " and "Well A" match; a reported change keeps the
      // untrimmed imported text, with null replaced by empty.
      if (existingSamplePoint.LongName.Trim() != LongName?.Trim())
      {
        result.Add(new ObjectImportFieldChange { Field = "Longname", NewValue = ReplaceNull(LongName) });
      }

      if (existingSamplePoint.ShortName.Trim() != ShortName?.Trim())
      {
        result.Add(new ObjectImportFieldChange { Field = "ShortName", NewValue = ReplaceNull(ShortName) });
      }

      if (existingSamplePoint.Site.LongName.Trim() != SiteLongName?.Trim())
      {
        result.Add(new ObjectImportFieldChange { Field = "SiteLongName", NewValue = ReplaceNull(SiteLongName) });
      }

      // Null on either side is read as 0.0 before an exact double comparison, so a missing
      // imported coordinate equals a stored 0 and produces no change.
      if (ReplaceNull(existingSamplePoint.MainLocX) != ReplaceNull(MainLocX))
      {
        // Formatted with the current culture, so 1.5 may be written as "1,5" on a machine whose
        // decimal separator is a comma.
        result.Add(new ObjectImportFieldChange { Field = "XLocation", NewValue = ReplaceNull(MainLocX).ToString(CultureInfo.CurrentCulture) });
      }

      if (ReplaceNull(existingSamplePoint.MainLocY) != ReplaceNull(MainLocY))
      {
        result.Add(new ObjectImportFieldChange { Field = "YLocation", NewValue = ReplaceNull(MainLocY).ToString(CultureInfo.CurrentCulture) });
      }

      if (ReplaceNull(existingSamplePoint.MainLocZ) != ReplaceNull(MainLocZ))
      {
        result.Add(new ObjectImportFieldChange { Field = "ZLocation", NewValue = ReplaceNull(MainLocZ).ToString(CultureInfo.CurrentCulture) });
      }

      if (ReplaceNull(existingSamplePoint.SecLocX) != ReplaceNull(SecLocX))
      {
        result.Add(new ObjectImportFieldChange { Field = "Longitude", NewValue = ReplaceNull(SecLocX).ToString(CultureInfo.CurrentCulture) });
      }

      if (ReplaceNull(existingSamplePoint.SecLocY) != ReplaceNull(SecLocY))
      {
        result.Add(new ObjectImportFieldChange { Field = "Latitude", NewValue = ReplaceNull(SecLocY).ToString(CultureInfo.CurrentCulture) });
      }

      if (ReplaceNull(existingSamplePoint.SecLocZ) != ReplaceNull(SecLocZ))
      {
        // Elevation is formatted with the invariant culture, so it always uses a dot as decimal
        // separator.
        result.Add(new ObjectImportFieldChange { Field = "Elevation", NewValue = ReplaceNull(SecLocZ).ToString(CultureInfo.InvariantCulture) });
      }

      // The int ids convert to double? here, so a null id and 0 compare equal; the change carries
      // SamplePointTypeName, not the id, and Contact below works the same way with ContactName.
      if (ReplaceNull(existingSamplePoint.SamplePointTypeId) != ReplaceNull(SamplePointTypeId))
      {
        result.Add(new ObjectImportFieldChange { Field = "SamplePointCategory", NewValue = ReplaceNull(SamplePointTypeName) });
      }

      // Carriage returns are removed before trimming, so stored "a\r\nb" equals imported "a\nb";
      // the reported value is the normalised, untrimmed text.
      if (NormaliseLineEndings(existingSamplePoint.Comment).Trim() != NormaliseLineEndings(Comment).Trim())
      {
        result.Add(new ObjectImportFieldChange { Field = "Comment", NewValue = NormaliseLineEndings(Comment) });
      }

      if (ReplaceNull(existingSamplePoint.ContactId) != ReplaceNull(ContactId))
      {
        result.Add(new ObjectImportFieldChange { Field = "Contact", NewValue = ReplaceNull(ContactName) });
      }

      if (ReplaceNull(existingSamplePoint.Projection).Trim() != ReplaceNull(Projection).Trim())
      {
        result.Add(new ObjectImportFieldChange { Field = "Projection", NewValue = ReplaceNull(Projection) });
      }

      if (ReplaceNull(existingSamplePoint.Datum).Trim() != ReplaceNull(Datum).Trim())
      {
        result.Add(new ObjectImportFieldChange { Field = "CoordinateDatum", NewValue = ReplaceNull(Datum) });
      }

      if (NormaliseLineEndings(existingSamplePoint.FieldInstruction).Trim() != NormaliseLineEndings(FieldInstruction).Trim())
      {
        result.Add(new ObjectImportFieldChange { Field = "SamplingInstruction", NewValue = NormaliseLineEndings(FieldInstruction) });
      }

      // UDFs
      foreach (var udf in UserDefinedValues)
      {
        // FirstOrDefault returns a default pair with a null value when the stored sample point
        // lacks this key, so an empty or blank imported value then makes no change.
        if (ReplaceNull(existingSamplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == udf.Key).Value).Trim() != ReplaceNull(udf.Value).Trim())
        {
          // Single throws unless udfMappings holds exactly one mapping for this udf id; the
          // imported value is passed on as it stands.
          result.Add(new ObjectImportFieldChange { Field = udfMappings.Single(x => x.UdfId == udf.Key).Name, NewValue = udf.Value });
        }
      }

      // Fixed fields come first in the order checked above, followed by udf changes in the order
      // of UserDefinedValues.
      return result;
    }

    /// <summary>Normalises a Unix/Windows/Mac line ending string as the database has a mix of all types.</summary>
    private string NormaliseLineEndings(string value) => ReplaceNull(value).Replace("\r", string.Empty);

    /// <summary>Converts a null string into a more useful value.</summary>
    private string ReplaceNull(string value) => value ?? string.Empty;

    /// <summary>Converts a null numeric value into a more useful value.</summary>
    private double ReplaceNull(double? value) => value ?? 0.0;
  }
}
