/*
 * Checks the text conversions that option values go through. Each test writes a value with a From
 * method of OptionsTypeConversionService and reads text back with a To method, so a change on
 * either side shows up as a failed round trip.
 */
using RENBEBEX.BOL.Interfaces.Services.Options;
using RENBEBEX.BOL.Services.Options;
using Xunit;

namespace RENBEBEX.Tests.BOL;

/// <summary>Option values stored as text in tblOptions.</summary>
public class OptionsTests
{
    /// <summary>
    /// xUnit builds a new test class instance for every test, so each test gets its own converter
    /// and no state carries between tests.
    /// </summary>
    private readonly IOptionsTypeConversionService _conversion = new OptionsTypeConversionService();

    [Fact]
    public void Flags_are_written_as_true_false_or_yes_no_and_both_forms_read_back()
    {
        Assert.Equal("True", _conversion.FromBool(true));
        Assert.Equal("No", _conversion.FromBool(false, true));
        Assert.True(_conversion.ToBool(_conversion.FromBool(true, true)));
        Assert.False(_conversion.ToBool(_conversion.FromBool(false)));
        Assert.False(_conversion.ToBool(null));
    }

    [Fact]
    public void Numbers_use_the_invariant_culture_and_fall_back_to_the_default_when_missing_or_unreadable()
    {
        Assert.Equal("0.5", _conversion.FromDouble(0.5));
        Assert.Equal(0.5, _conversion.ToDouble("0.5", 20));
        Assert.Equal(20, _conversion.ToDouble("0,5x", 20));
        Assert.Equal(100000, _conversion.ToInt(null, 100000));
        Assert.Equal("", _conversion.ToString(null));
    }
}
