/*
 * Holds one cost entry: a double amount, a non-nullable date that defaults to DateTime.MinValue,
 * and an integer identifier.
 */
using System;

namespace RENBEBEX.DAL.SprocResults.SampleTemplates
{
  public class SampleTemplateCostHistoryResult
  {
    public double dCost
    {
      get;
      set;
    }
    public DateTime dtDate
    {
      get;
      set;
    }
    public int lDetCodeCostID
    {
      get;
      set;
    }
    }
}
