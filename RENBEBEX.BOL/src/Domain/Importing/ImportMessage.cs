using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Importing;
using System;

namespace RENBEBEX.BOL.Domain.Importing
{
  /// <summary>
  /// A message raised while importing a batch; the value fields used depend on the message type.
  /// </summary>
  public class ImportMessage
  {
    /// <summary>Internal id of the sample file import request.</summary>
    public int BatchId { get; set; }
    /// <summary>The type of the import message.</summary>
    public ImportMessageType MessageType { get; set; }
    /// <summary>The argument of the import message.</summary>
    public ImportMessageArgument Argument { get; set; }
    /// <summary>An integer specified without a name.</summary>
    public int? IntValue { get; set; }
    /// <summary>A string specified without a name.</summary>
    public string StringValue { get; set; }
    /// <summary>A DateTime specified without a name.</summary>
    public DateTime? DateValue { get; set; }
  }
}
