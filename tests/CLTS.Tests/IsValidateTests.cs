using Xunit;

namespace CLTS.Tests
{
    /// <summary>IsValidate.StrToInt: text it cannot convert gives 0, never an exception.</summary>
    public class IsValidateTests
    {
        [Theory]
        [InlineData("ABC123", 3, 123)]
        [InlineData("ABC", 3, 0)]       // nothing after the cut
        [InlineData("ABCx1", 3, 0)]     // non-numeric after the cut
        [InlineData("AB", 3, 0)]        // shorter than the cut, not a number
        [InlineData("ABC12.5", 3, 12)]  // fractional: rounded, ties to even
        public void StrToInt_SkipsTheCut_AndGivesZeroForWhatIsNoInteger(string text, int cut, int expected)
        {
            Assert.Equal(expected, new IsValidate().StrToInt(text, cut));
        }
    }
}
