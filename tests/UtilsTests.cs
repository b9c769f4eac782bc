using Sellezo.PyroSmart.Utils;
using Xunit;

public class UtilsTests
{
    [Fact]
    public void WellsAreNumberedRowByRowFromZero()
    {
        // RunBO's run instruction: on the 24-well plate, row 1, column 3 is well 11.
        Assert.Equal("B4", PlateFormat.WellName(PlateFormats.Format_24Wells, 11));
        Assert.Equal(11, PlateFormat.WellNumber(PlateFormats.Format_24Wells, "B4"));
        Assert.Equal("H12", PlateFormat.WellName(PlateFormats.Format_96Wells, 95));
        Assert.Throws<System.ArgumentOutOfRangeException>(() => PlateFormat.WellName(PlateFormats.Format_24Wells, 24));
    }

    [Fact]
    public void AssayTypeRoundTripsThroughRunFileText()
    {
        foreach (AssayType type in new[] { AssayType.SQA, AssayType.AQ, AssayType.CpG, AssayType.Genotyping })
            Assert.Equal(type, AssayTypeConversion.ConvertToAssayType(AssayTypeConversion.ConvertFromAssayType(type)));
        Assert.Equal("GT", AssayTypeConversion.ConvertFromAssayType(AssayType.Genotyping));
    }
}
