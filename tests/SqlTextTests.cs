/*
 * Checks the SQL text helpers in Sql, Filters, BaseFilters, BaseFilter and BaseFields. It covers
 * filling numbered placeholders with quoted values, culture-independent number and date literals,
 * and .NET-to-SQL type names. It also covers splitting scripts on GO lines and building WHERE text
 * from filters. Finally it covers testing a value against a filter and comparing and sorting field
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using SOLRITO.Utils;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class SqlTextTests
    {
        [Fact]
        public void FormatsValuesIntoStatement()
        {
            // A placeholder is the delimiter around a 1-based index. Strings are quoted with their
            // quotes doubled, numbers are written bare and null is written as NULL.
            string sql = Sql.FormatSql("SELECT * FROM T WHERE A = @1@ AND B = @2@ AND C = @3@", true, "@", true, "O'Brien", 12, null);
            Assert.Equal("SELECT * FROM T WHERE A = 'O''Brien' AND B = 12 AND C = NULL", sql);
            // FormatNSql puts N in front of string literals.
            Assert.Equal("N'é'", Sql.FormatNSql("@1@", true, "@", false, "é"));
            Assert.Equal("( 'a' , 2 )", Sql.ListToSet(new List<object> { "a", 2 }));
            // Named variables are replaced from the name/value pairs. The string X goes in without
            // quotes here.
            Assert.Equal("SELECT 5 FROM X", Sql.EscapeVarsSQL("SELECT :v FROM :t", new BaseFields(":v", 5, ":t", "X")));
            // An unsigned int has no mapping and throws ArgumentException.
            Assert.Throws<ArgumentException>(() => Sql.FormatFieldToSql(1u, true));
        }

        [Fact]
        public void NumbersAndDatesIgnoreCulture()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            // pt-PT uses a comma as the decimal separator, so a dot in the results shows that
            // formatting ignores the current culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-PT");
            try
            {
                Assert.Equal("1.5", Sql.FormatFieldToSql(1.5m, true));
                Assert.Equal("2.25", Sql.FormatFieldToSql(2.25, true));
                // Dates are written day-month-year without zero padding, for CONVERT style 105.
                // The extra true keeps the time with milliseconds; without it only the date part
                // is written.
                Assert.Equal("CONVERT(DATETIME,'5-3-2024 9:7:1.005',105)", Sql.FormatFieldToSql(new DateTime(2024, 3, 5, 9, 7, 1, 5), true, true));
                Assert.Equal("CONVERT(DATETIME,'5-3-2024',105)", Sql.FormatFieldToSql(new DateTime(2024, 3, 5, 9, 7, 1, 5), true));
            }
            finally { Thread.CurrentThread.CurrentCulture = saved; }
        }

        [Fact]
        public void MapsTypesToSqlTypes()
        {
            Assert.Equal("DECIMAL (18, 4)", Sql.GetSQLDataType(typeof(decimal), 0, 18, 4));
            // A string with length -1 gives VARCHAR (255).
            Assert.Equal("VARCHAR (255)", Sql.GetSQLDataType(typeof(string), -1, 0, 0));
            Assert.Equal("INT", Sql.GetSQLDataType(typeof(int), 0, 0, 0));
            // char has no mapping and throws.
            Assert.Throws<Exception>(() => Sql.GetSQLDataType(typeof(char), 0, 0, 0));
        }

        [Fact]
        public void SplitsScriptOnGoLinesOnly()
        {
            string nl = Environment.NewLine;
            // Only a line holding just go splits the script, in any case and with trailing spaces
            // allowed. goods and Goods inside a statement do not split it.
            List<string> parts = Sql.SplitScriptSQL("SELECT 1" + nl + "go" + nl + "SELECT 2" + nl + "GO   " + nl + "UPDATE T SET A = 1 WHERE" + nl + "goods = 1" + nl + "AND" + nl + "Goods = 2");
            // The third piece keeps the newline that follows the GO line with trailing spaces.
            Assert.Equal(new List<string> { "SELECT 1", "SELECT 2", nl + "UPDATE T SET A = 1 WHERE" + nl + "goods = 1" + nl + "AND" + nl + "Goods = 2" }, parts);
            // A final GO adds no empty piece, and \r\n line endings split as well.
            Assert.Equal(new List<string> { "SELECT 1", "SELECT 2" }, Sql.SplitScriptSQL("SELECT 1\r\nGO\r\nSELECT 2\r\ngo"));
            // Empty input gives null, not an empty list.
            Assert.Null(Sql.SplitScriptSQL(""));
        }

        [Fact]
        public void BuildsFilterWithOpenBounds()
        {
            var filters = new BaseFilters();
            // A null lower bound with 40 gives only <= 40. The two Qty filters with no value add
            // nothing, as the expected text has no Qty clause.
            filters.Add("T", "Age", null, 40);
            filters.Add("T", "Qty", Filters.enuTILTER_TYPES.MinValue, null);
            filters.Add("T", "Qty", Filters.enuTILTER_TYPES.MaxValue, null);
            // A lower bound with a null upper bound gives >=.
            filters.Add("T", "Day", 3, null);
            filters.Add("T", "Code", Filters.enuTILTER_TYPES.ExactValue, "A1");
            filters.Add("T", "Zone", new List<object> { 1, 2 });
            // LikeSQL doubles quotes and appends %.
            filters.Add("T", "Name", Filters.enuTILTER_TYPES.LikeSQL, "O'B");
            string nl = Environment.NewLine;
            // Every clause ends with a newline, and each clause after the first starts with AND.
            Assert.Equal(" (T.Age <= 40) " + nl + " AND  (T.Day >= 3) " + nl + " AND  (T.Code = 'A1') " + nl + " AND  (T.Zone IN ( 1 , 2 )) " + nl
                + " AND  (T.Name LIKE 'O''B%') " + nl, Filters.BuildFilterSQL(filters));
        }

        [Fact]
        public void ChecksValueAgainstFilter()
        {
            Assert.True(Filters.FilterValueIncluded(30, new BaseFilter("T", "Age", 25, 35)));
            Assert.False(Filters.FilterValueIncluded(40, new BaseFilter("T", "Age", 25, 35)));
            // A null upper bound leaves the range open above. A MaxValue filter also accepts 40.
            Assert.True(Filters.FilterValueIncluded(40, new BaseFilter("T", "Age", 30, null)));
            Assert.True(Filters.FilterValueIncluded(40, new BaseFilter("T", "Age", Filters.enuTILTER_TYPES.MaxValue, null)));
            // The like match ignores case and treats the filter value as a prefix: ab matches ABC.
            Assert.True(Filters.FilterValueIncluded("ABC", new BaseFilter("T", "N", Filters.enuTILTER_TYPES.LikeSQL, "ab")));
            Assert.True(Filters.FilterValueIncluded(2, new BaseFilter("T", "Z", new List<object> { 1, 2 })));
            // A filter built from a raw expression alone cannot test a value and throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => Filters.FilterValueIncluded(1, new BaseFilter("T", "1=1")));
            // An NValues filter with an empty list is rejected at construction.
            Assert.Throws<ArgumentException>(() => new BaseFilter("T", "A", Filters.enuTILTER_TYPES.NValues, new List<string>()));
        }

        [Fact]
        public void ComparesFields()
        {
            var a = new BaseFields("CODE", "A1", "AGE", 33);
            // Fields compare in order. With CODE equal, AGE 33 against 34 makes a the smaller.
            Assert.True(a.CompareTo(new BaseFields("CODE", "A1", "AGE", 34)) < 0);
            Assert.Equal(0, a.CompareTo(new BaseFields("CODE", "A1", "AGE", 33)));
            // Comparing lists of different lengths throws. An odd number of constructor arguments
            // throws ArgumentException.
            Assert.Throws<Exception>(() => a.CompareTo(new BaseFields("CODE", "A1")));
            Assert.Throws<ArgumentException>(() => new BaseFields("CODE"));

            // Sort orders the fields by name, so AGE comes before CODE.
            a.Sort();
            Assert.Equal("AGE,CODE", a.GetFieldList());
        }
    }
}
