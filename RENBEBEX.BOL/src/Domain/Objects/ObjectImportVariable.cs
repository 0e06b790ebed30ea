/*
 * Compares a variable read from an import file with the stored Variable and returns an
 * ObjectImportFieldChange for each differing field, with its database field name and imported
 * value as text. Fixed fields are checked first in a set order, then each imported user defined
 * value, named through udfMappings. Null strings count as empty, null numbers as 0.0, and carriage
 * returns are dropped from multi-line text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RENBEBEX.BOL.Domain.Enums.Variables;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Variables;
using VariableType = RENBEBEX.BOL.Domain.Enums.Variables.VariableType;


namespace RENBEBEX.BOL.Domain.Objects
{
  /// <summary>
  /// Imported variable.
  /// </summary>
  public class ObjectImportVariable
  {
    public int VariableId { get; set; }
    public string LongName { get; set; }
    public string ShortName { get; set; }
    public double? LessThanMultiplier { get; set; }
    public double? PhysicalMinimum { get; set; }
    public double? PhysicalMaximum { get; set; }
    public string UnitName { get; set; }
    public int? DecimalPlaces { get; set; }
    public string Comment { get; set; } 
    public string CasNumber { get; set; }
    public VariableType VariableType { get; set; }
    public string Colour { get; set; }
    public string FieldInstruction { get; set; }
    public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);


    /// <summary>Builds a list of database fields with their new values.</summary>
    public IEnumerable<ObjectImportFieldChange> DetectedChanges(Variable existingVariable, IEnumerable<ObjectImportUdfMapping> udfMappings)
    {
      // Gains at most one entry per fixed field, so an unchanged variable yields an empty list.
      var result = new List<ObjectImportFieldChange>();

      // Both sides pass through ReplaceNull before trimming, so a null stored name equals an empty
      // or all-space imported one.
      if (ReplaceNull(existingVariable.LongName).Trim() != ReplaceNull(LongName).Trim())
      {
        result.Add(new ObjectImportFieldChange { Field = "LongName", NewValue = ReplaceNull(LongName) });
      }

      if (ReplaceNull(existingVariable.ShortName).Trim() != ReplaceNull(ShortName).Trim())
      {
        result.Add(new ObjectImportFieldChange { Field = "ShortName", NewValue = ReplaceNull(ShortName) });
      }

      // Exact double comparison after null becomes 0.0: a missing imported multiplier equals a
      // stored 0 and is not reported.
      if (ReplaceNull(existingVariable.LessThanMultiplier) != ReplaceNull(LessThanMultiplier))
      {
        result.Add(new ObjectImportFieldChange { Field = "LessThanMultiplier", NewValue = ReplaceNull(LessThanMultiplier).ToString(CultureInfo.CurrentCulture) });
      }

      if (ReplaceNull(existingVariable.PhysicalMin) != ReplaceNull(PhysicalMinimum))
      {
        result.Add(new ObjectImportFieldChange { Field = "PhysicalMinimum", NewValue = ReplaceNull(PhysicalMinimum).ToString(CultureInfo.CurrentCulture) });
      }

      if (ReplaceNull(existingVariable.PhysicalMax) != ReplaceNull(PhysicalMaximum))
      {
        result.Add(new ObjectImportFieldChange { Field = "PhysicalMaximum", NewValue = ReplaceNull(PhysicalMaximum).ToString(CultureInfo.CurrentCulture) });
      }

      if (ReplaceNull(existingVariable.Unit).Trim() != ReplaceNull(UnitName).Trim())
      {
        result.Add(new ObjectImportFieldChange { Field = "Unit", NewValue = ReplaceNull(UnitName) });
      }

      // The int? counts convert to double?, so null and 0 decimal places match; 3 is reported as
      // "3".
      if (ReplaceNull(existingVariable.DecimalPlaces) != ReplaceNull(DecimalPlaces))
      {
        result.Add(new ObjectImportFieldChange { Field = "DecimalPlaces", NewValue = ReplaceNull(DecimalPlaces).ToString(CultureInfo.CurrentCulture) });
      }

      // Carriage returns are stripped before trimming, so "a\r\nb" and "a\nb" compare equal and
      // the change holds the normalised text.
      if (NormaliseLineEndings(existingVariable.Comment).Trim() != NormaliseLineEndings(Comment).Trim())
      {
        result.Add(new ObjectImportFieldChange { Field = "Comment", NewValue = NormaliseLineEndings(Comment) });
      }

      if (ReplaceNull(existingVariable.CASNumber).Trim() != ReplaceNull(CasNumber).Trim())
      {
        result.Add(new ObjectImportFieldChange { Field = "CASNumber", NewValue = ReplaceNull(CasNumber) });
      }

      // The enum is cast to int and then widened to double for the comparison, so only the numeric
      // type value counts.
      if (ReplaceNull(existingVariable.VariableTypeId) != ReplaceNull((int)VariableType))
      {
        // The double is cast back to VariableType and ToString gives the enum member name, or the
        // number itself if no member has that value.
        result.Add(new ObjectImportFieldChange { Field = "VariableType", NewValue = ((VariableType)ReplaceNull((int)VariableType)).ToString() });
      }

      if (ReplaceNull(existingVariable.Colour).Trim() != ReplaceNull(Colour).Trim())
      {
        result.Add(new ObjectImportFieldChange { Field = "Colour", NewValue = ReplaceNull(Colour) });
      }

      if (NormaliseLineEndings(existingVariable.FieldInstruction).Trim() != NormaliseLineEndings(FieldInstruction).Trim())
      {
        result.Add(new ObjectImportFieldChange { Field = "SamplingInstruction", NewValue = NormaliseLineEndings(FieldInstruction) });
      }

      // UDFs
      foreach (var udf in UserDefinedValues)
      {
        // A missing stored key yields a default pair with a null value, which ReplaceNull turns
        // into empty, so a blank imported value then makes no change.
        if (ReplaceNull(existingVariable.UserDefinedValues.FirstOrDefault(x => x.Key == udf.Key).Value).Trim() != ReplaceNull(udf.Value).Trim())
        {
          // Single throws unless exactly one mapping has this udf id; the untrimmed imported value
          // is reported.
          result.Add(new ObjectImportFieldChange { Field = udfMappings.Single(x => x.UdfId == udf.Key).Name, NewValue = udf.Value});
        }
      }

      // Fixed fields come first as checked above, then udf changes in UserDefinedValues order.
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
