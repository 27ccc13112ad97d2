/*
 * Pins down the conversion helpers in Conv. Null and DBNull fall back to a default, and numeric
 * text with decimals is rounded before it is narrowed to an integer type. FGeneric keeps the
 * requested CLR type, and type names round-trip. ParseDouble inserts implied decimals, and bytes
 * round-trip through hex text.
 */
using System;
using SOLRITO.Utils;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class ConvTests
    {
        [Fact]
        public void ConvertsValuesWithDefaultsForNullAndDBNull()
        {
            Assert.Equal("", Conv.FStr(null));
            Assert.Equal(0, Conv.FInt(DBNull.Value));
            Assert.Equal(42, Conv.FInt("42"));
            Assert.Equal(7L, Conv.FLng(DBNull.Value, 7L));
            Assert.Equal(35m, Conv.FGeneric("35", typeof(decimal)));
        }

        [Fact]
        public void NumericTextWithDecimalsRoundsLikeTheNumber()
        {
            // The text is parsed as a number and rounded, not truncated: 12.7 gives 13 and -9.6
            // gives -10.
            Assert.Equal(13, Conv.FInt("12.7"));
            Assert.Equal(-10L, Conv.FLng("-9.6"));
            Assert.Equal((short)3, Conv.FSho("2.6"));
            Assert.Equal((byte)8, Conv.FByt("7.5"));
        }

        [Fact]
        public void Int32NamesAndDefaultsStayInt()
        {
            // IsType checks the boxed result, so the default 5 must come back as an int and not be
            // widened.
            Assert.IsType<int>(Conv.FGeneric(DBNull.Value, typeof(int), 5));
            Assert.Equal(5, Conv.FGeneric(DBNull.Value, typeof(int), 5));
            Assert.IsType<long>(Conv.FGeneric("9", typeof(long), 0L));
            Assert.Equal(typeof(int), Conv.String2Type(Conv.Type2String(typeof(int))));
            Assert.Equal(typeof(long), Conv.String2Type("System.Int64"));
        }

        [Theory]
        [InlineData("-1234", 2, false, -12.34)]
        [InlineData("150,12322", 2, false, 150123.22)]
        [InlineData("1.234,5", 1, true, 1234.5)]
        [InlineData("-34", 2, false, -0.34)]
        [InlineData("5", 2, false, 0.05)]
        public void ParseDoubleSplitsImpliedDecimals(string text, int nDec, bool hasSep, double expected)
        {
            string thousands = hasSep ? "." : ",";
            // With two implied decimals "5" becomes 0.05, so short input is padded. In the second
            // case the comma is the thousands character and is dropped: 15012322 / 100 =
            // 150123.22.
            Assert.Equal(expected, Conv.ParseDouble(text, nDec, hasSep, thousands), 6);
        }

        [Fact]
        public void HexTextRoundTripsBytes()
        {
            byte[] bytes = { 0, 10, 31, 255 };
            // Each byte becomes two lowercase hex digits, with a leading zero below 16.
            Assert.Equal("000a1fff", Conv.BytesToHexString(bytes));
            Assert.Equal(bytes, Conv.HexStringToBytes("000a1fff"));
        }
    }
}
