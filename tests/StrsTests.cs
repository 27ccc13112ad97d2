/*
 * Exercises the Strs text helpers, one group per test: cutting, padding, splitting and joining,
 * field lists, HTML and accent cleaning, the date template and stream round trips.
 */
using System;
using System.Collections.Generic;
using SOLRITO.Utils;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class StrsTests
    {
        [Fact]
        public void CutsPadsSplitsAndJoinsText()
        {
            Assert.Equal("bcd", Strs.SubString("abcdef", 1, 3));
            // A start past the end gives an empty string rather than throwing.
            Assert.Equal("", Strs.SubString("abc", 5, 1));
            Assert.Equal("ef", Strs.SubStringRight("abcdef", 2));
            Assert.Equal("007", Strs.LPad("7", '0', 3));
            Assert.Equal("7  ", Strs.RPad("7", ' ', 3));
            Assert.Equal(new List<string> { "a", "", "b" }, Strs.Split2List("a,,b", ","));
            // The trailing true drops the empty entry that the plain call keeps.
            Assert.Equal(new List<string> { "a", "b" }, Strs.Split2List("a,,b", ",", -1, true));
            // The start index 1 skips "x" before the rest is wrapped in the brackets.
            Assert.Equal("(a,b)", Strs.List2String(new List<string> { "x", "a", "b" }, "(", ")", ",", 1));
        }

        [Fact]
        public void SplitsIntoFieldNames()
        {
            BaseFields bf = Strs.Split2BaseFields("CODE;AGE", ";");
            Assert.Equal(2, bf.Count);
            Assert.Equal("CODE,AGE", bf.GetFieldList());
        }

        [Fact]
        public void CleansHtmlAndAccents()
        {
            // Script tags become lower-case bracket tags whatever their case. Other tags such as
            // <b> pass through unless the second argument is true.
            Assert.Equal("[script]x[/script]<b>", Strs.HtmlEncode("<SCRIPT>x</script><b>"));
            Assert.Equal("[script]&lt;b&gt;", Strs.HtmlEncode("<script><b>", true));
            Assert.Equal("[iframe\nsrc=x][/iframe]", Strs.HtmlEncode("<IFRAME\nsrc=x></iframe >"));
            Assert.Equal("Acao Joao", Strs.ReplaceNonASCII("Ação João"));
        }

        [Fact]
        public void FillsDateTemplate()
        {
            string before = DateTime.Now.ToString("yyyyMMdd");
            string got = Strs.TemplateDateTime("_#YYYY##MM##DD#.sql");
            // The date is read before and after the call, so a run that crosses midnight still
            // passes.
            Assert.Contains(got, new[] { "_" + before + ".sql", "_" + DateTime.Now.ToString("yyyyMMdd") + ".sql" });
        }

        [Fact]
        public void StreamRoundTripsText()
        {
            using (var ms = Strs.String2Stream("Olá ção"))
                Assert.Equal("Olá ção", Strs.Stream2String(ms));
        }
    }
}
