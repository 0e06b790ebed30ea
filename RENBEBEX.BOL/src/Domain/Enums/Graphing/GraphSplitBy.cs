/*
 * What a graph's series are split on: nothing, data source or sample type.
 */
namespace RENBEBEX.BOL.Domain.Enums.Graphing;

public enum GraphSplitBy
{
    None = 0,
    DataSource = 1,
    SampleType = 2
}
