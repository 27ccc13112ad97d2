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
            Assert.Equal("abc", "abc".FStr());
        }
    }
}
