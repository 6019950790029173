/*
 * Checks that Utils.ApplyNumberType turns an integer into the marker text for each NumberTypes
 * value, and that it throws ArgumentException for numbers the Roman and letter forms cannot write.
 */
using System;
using Xunit;

namespace OrderedList.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void ApplyNumberTypeWritesEachMarkerFamily()
        {
            // Disc is expected to give the same bullet whatever the number, here 5.
            Assert.Equal("\u2022", Utils.ApplyNumberType(5, NumberTypes.Disc));
            Assert.Equal("12", Utils.ApplyNumberType(12, NumberTypes.Decimal));
            Assert.Equal("mcmxciv", Utils.ApplyNumberType(1994, NumberTypes.LowerRoman));
            Assert.Equal("MCMXCIV", Utils.ApplyNumberType(1994, NumberTypes.UpperRoman));
            // With 1994 these two use every numeral of the table, so no entry can move unnoticed.
            Assert.Equal("MMCDXLIX", Utils.ApplyNumberType(2449, NumberTypes.UpperRoman));
            Assert.Equal("MMMDCCCLXXXVIII", Utils.ApplyNumberType(3888, NumberTypes.UpperRoman));
            Assert.Equal("c", Utils.ApplyNumberType(3, NumberTypes.LowerAlpha));
            Assert.Equal("C", Utils.ApplyNumberType(3, NumberTypes.UpperAlpha));
            // Image and None are expected to fall back to plain decimal digits.
            Assert.Equal("7", Utils.ApplyNumberType(7, NumberTypes.Image));
            Assert.Equal("7", Utils.ApplyNumberType(7, NumberTypes.None));
        }

        [Fact]
        public void ApplyNumberTypeRejectsNumbersOutsideRomanAndAlphaRanges()
        {
            // Each case sits just outside a range: 0 and 4000 for Roman, and 0 and 27 for letters.
            Assert.Throws<ArgumentException>(() => Utils.ApplyNumberType(0, NumberTypes.UpperRoman));
            Assert.Throws<ArgumentException>(() => Utils.ApplyNumberType(4000, NumberTypes.LowerRoman));
            Assert.Throws<ArgumentException>(() => Utils.ApplyNumberType(0, NumberTypes.UpperAlpha));
            Assert.Throws<ArgumentException>(() => Utils.ApplyNumberType(27, NumberTypes.LowerAlpha));
        }
    }
}
