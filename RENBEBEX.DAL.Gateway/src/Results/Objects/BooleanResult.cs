/*
 * Wraps a single bool in an object with one property, Value.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Objects;

[SuppressMessage("ReSharper", "IdentifierTypo", Justification = "Old schema types")]
[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class BooleanResult {
    public bool Value { get; set; }
}
