/*
 * Builds a sample point calculation from an ID and a "PREFIX:Name" string, mapping the prefix to a
 * calculation type.
 */
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.BOL.Domain.Calculations;

public class SamplePointCalculation
{
    public SamplePointCalculation(int id, string nameAndType)
    {
        Id = id;
        // For example, "AGG:Monthly mean" gives Name "Monthly mean" and type Aggregate. Input
        // without a colon makes parts[1] throw IndexOutOfRangeException, and any text after a
        // second colon is dropped.
        string[] parts = nameAndType.Split(':');
        Name = parts[1];
        // A prefix other than GEN, CUS or AGG matches no case and leaves CalculationType at the
        // enum's default value.
        switch (parts[0])
        {
            case "GEN":
                CalculationType = CalculationType.Generic;
                break;
            case "CUS":
                CalculationType = CalculationType.Custom;
                break;
            case "AGG":
                CalculationType = CalculationType.Aggregate;
                break;
        }
    }

    public int Id { get; set; }
    public string Name { get; set; }
    public CalculationType CalculationType { get; set; }
}
