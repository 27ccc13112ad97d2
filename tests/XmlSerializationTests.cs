/*
 * Checks the serialization helpers. SerializerFactory chooses an XML or JSON serializer by content
 * type, and both round-trip a small class. JSON wraps plain text under a key, and the Utils
 * helpers cover XML strings, XML bytes and the BinU64 string pair. The XML class transforms and
 * validates files and reads typed values from elements, with flags and limits that decide when
 * ExpectedException is thrown.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Newtonsoft.Json.Linq;
using SOLRITO.Utils.Serialization;
using SUtils = SOLRITO.Utils.Serialization.Utils;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class XmlSerializationTests
    {
        [Serializable]
        public class U14Order
        {
            public string Id { get; set; }
            public int Qty { get; set; }
        }

        static string NewDir() => TempDir.New("u14");

        [Fact]
        public void FactorySerializersRoundTripObjects()
        {
            // The angle brackets in Id must be escaped on output and restored on reading.
            var order = new U14Order { Id = "A<1>", Qty = 3 };
            ISerializer xml = SerializerFactory.Get("text/xml");
            ISerializer json = SerializerFactory.Get("application/json");
            Assert.IsType<XmlSerializer>(xml);
            Assert.IsType<JsonSerializer>(json);
            // An unknown content type falls back to the XML serializer.
            Assert.IsType<XmlSerializer>(SerializerFactory.Get("other"));
            string x = xml.Serialize(order, "utf-8", false, "");
            // An object's output begins directly with its root element, named after the nested
            // class.
            Assert.Equal(0, x.IndexOf("<XmlSerializationTests.U14Order", StringComparison.Ordinal));
            Assert.Equal(3, xml.Deserialize<U14Order>(x, "utf-8", "").Qty);
            string j = json.Serialize(order, "utf-8", false, "");
            Assert.Equal("A<1>", json.Deserialize<U14Order>(j, "utf-8", "").Id);
            // A plain string is wrapped in an element named by the last argument, after an XML
            // declaration.
            Assert.Equal("<msg>plain</msg>", XDocStrip(xml.Serialize("plain", "utf-8", false, "msg")));
        }

        /// <summary>
        /// Drops everything through the first "?&gt;"; if none exists, IndexOf gives -1 and -1+2=1
        /// drops only the first character, so the assertion at 271 also proves the declaration is
        /// present.
        /// </summary>
        static string XDocStrip(string s) => s.Substring(s.IndexOf("?>") + 2);

        [Fact]
        public void JsonWrapsTextAsAValidEscapedString()
        {
            var json = new JsonSerializer();
            string text = "say \"hi\" C:\\tmp";
            // Quotes and the backslash must be escaped for JObject to parse the text back under
            // "msg".
            Assert.Equal(text, (string)JObject.Parse(json.Serialize(text, "utf-8", false, "msg"))["msg"]);
            // Text that already reads as a JSON array is returned as is, not wrapped.
            Assert.Equal("[1,2]", json.Serialize("[1,2]", "utf-8", false, "msg"));
            using (var ms = new MemoryStream())
            {
                json.Serialize(ms, text, "utf-8", false, "msg");
                Assert.Equal(text, (string)JObject.Parse(Encoding.UTF8.GetString(ms.ToArray()))["msg"]);
            }
        }

        [Fact]
        public void UtilsXmlAndBinaryRoundTrip()
        {
            var order = new U14Order { Id = "B", Qty = 7 };
            string x = SUtils.SerializeXmlString(order);
            Assert.Equal(7, ((U14Order)SUtils.DeserializeXml(x, typeof(U14Order))).Qty);
            Assert.Equal("B", ((U14Order)SUtils.DeserializeXml(SUtils.SerializeXmlByte(order), typeof(U14Order))).Id);
            Assert.Equal(7, ((U14Order)SUtils.DeserializeBinU64(SUtils.SerializeBinU64String(order))).Qty);
            // An empty string deserializes to null.
            Assert.Null(SUtils.DeserializeBinU64(""));
        }

        [Fact]
        public void XmlTransformValidateAndTypedReads()
        {
            string dir = NewDir();
            System.IO.File.WriteAllText(dir + "/d.xml", "<r><n>5</n><n>x</n></r>");
            // The stylesheet outputs the count of n elements, which is 2 for d.xml.
            System.IO.File.WriteAllText(dir + "/t.xslt", "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'><xsl:output method='text'/><xsl:template match='/'>sum=<xsl:value-of select='count(r/n)'/></xsl:template></xsl:stylesheet>");
            System.IO.File.WriteAllText(dir + "/s.xsd", "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='r'><xs:complexType><xs:sequence><xs:element name='n' type='xs:int' maxOccurs='unbounded'/></xs:sequence></xs:complexType></xs:element></xs:schema>");
            XML.TransformXML(dir + "/d.xml", dir + "/t.xslt", dir + "/o.txt");
            Assert.Equal("sum=2", System.IO.File.ReadAllText(dir + "/o.txt"));
            // "x" is not an xs:int, so validation returns a message starting "ERROR: "; a valid
            // file returns an empty string.
            Assert.StartsWith("ERROR: ", XML.ValidateXML(dir + "/d.xml", dir + "/s.xsd"));
            System.IO.File.WriteAllText(dir + "/ok.xml", "<r><n>5</n></r>");
            Assert.Equal("", XML.ValidateXML(dir + "/ok.xml", dir + "/s.xsd"));

            var doc = new XmlDocument();
            doc.LoadXml("<o><name>Ana</name><qty>1,234</qty><amt>1,234.5</amt><d>2024-02-29</d><zero>0</zero></o>");
            XmlNode o = doc.DocumentElement;
            // The third flag makes a missing element throw, and the number sets a length limit:
            // "Ana" fits in 10 but throws against 2.
            Assert.Equal("Ana", XML.GetXmlItemAsString(o, "name", true, true, 10));
            Assert.Equal("", XML.GetXmlItemAsString(o, "none", false, false, 10));
            Assert.Throws<ExpectedException>(() => XML.GetXmlItemAsString(o, "none", true, false, 10));
            Assert.Throws<ExpectedException>(() => XML.GetXmlItemAsString(o, "name", true, false, 2));
            // The comma in "1,234" is read as a group separator, giving 1234.
            Assert.Equal(1234L, XML.GetXmlItemAsLong(o, "qty", true, true));
            // A value of 0 throws when both flags are set.
            Assert.Throws<ExpectedException>(() => XML.GetXmlItemAsLong(o, "zero", true, true));
            // "." is the separator used in the text, and the current culture's separator is passed
            // as the second one, so the result is 1234.5.
            Assert.Equal(1234.5, XML.GetXmlItemAsDouble(o, "amt", true, true, ".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
            Assert.Equal(new DateTime(2024, 2, 29), XML.GetXmlItemAsDate(o, "d", true, true));
        }
    }
}
