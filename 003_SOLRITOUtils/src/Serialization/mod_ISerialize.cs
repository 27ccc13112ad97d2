/*
 * Defines the serializer contract, an XML implementation of it, and a factory that chooses an
 * implementation from a text hint. When T is string, the XML implementation passes the text
 * through unchanged if, after trimming, it starts with "<" and ends with ">"; otherwise it wraps
 * the text in one root element named by the root tag, with an XML declaration in front. Every
 * other type goes through DataContractSerializer. Each method gets its encoding from its name
 * through Encoding.GetEncoding, so an unknown name fails there. Readers set XmlResolver to null so
 * that external references in the input are not fetched.
 */
using System;
using System.Runtime.Serialization; 
using System.Xml;

/// <summary>
/// Defines basic methods used for serialization
/// </summary>
namespace SOLRITO.Utils.Serialization
{   
    /// <summary>
    /// Interface for serializer
    /// </summary>
    public interface ISerializer
    {
        /// <summary>
        /// Serialize an object (or azure row) and return it as storable string
        /// </summary>
        string Serialize<T>(T pObj, string pEncoding, bool pIndented, string pRootTagName) where T : class;

        /// <summary>
        /// Deserialize a string (converted from azure row) and return the typed object
        /// </summary>
        /// <returns>Typed object</returns>
        T Deserialize<T>(string pImg, string pEncoding, string pRootTagName) where T : class;

        /// <summary>
        /// Deserialize a byte array and return the typed object
        /// </summary>
        T Deserialize<T>(byte[] pImg, string pEncoding, string pRootTagName) where T : class;

        /// <summary>
        /// Serialize an object in a stream
        /// </summary>
        void Serialize<T>(System.IO.Stream pStream, T pObj, string pEncoding, bool pIndented, string pRootTagName) where T : class;

        /// <summary>
        /// Serialize an error in a stream
        /// </summary>
        void SerializeError<T>(System.IO.Stream pStream, object pErr, string pEncoding, bool pIndented) where T : class;

        string ContentType { get; }
    }

    /// <summary>
    /// Xml Serializer
    /// </summary>
    public class XmlSerializer : ISerializer 
    {
        #region ISerializer Members

        /// <summary>
        /// This is an explicit interface implementation, so ContentType can only be reached through
        /// an ISerializer reference, for example the one the factory returns.
        /// </summary>
        string ISerializer.ContentType
        {
            get { return "application/xml"; }
        }

        public string Serialize<T>(T obj, string strEncoding, bool blnIndented, string strRootTagName) where T : class
        {
            string result = string.Empty;

            // typeof(string).Name is "String", which becomes "string" after ToLower, so this
            // branch handles plain string payloads.
            if (typeof(T).Name.ToLower() == "string")
            {
                string strData = Convert.ToString(obj).Trim();
                // For example, "  <a>1</a> " comes back as "<a>1</a>", while "hello" with root tag
                // "Data" and encoding "utf-8" is wrapped as a declaration followed by
                // <Data>hello</Data>.
                if (strData.StartsWith("<") && strData.EndsWith(">"))
                    result = strData;
                else
                {
                    System.Xml.Linq.XDocument strEt = new System.Xml.Linq.XDocument(
                        new System.Xml.Linq.XDeclaration("1.0", strEncoding, "yes"),
                        new System.Xml.Linq.XElement(strRootTagName, Convert.ToString(obj))
                    );
                    // XDocument.ToString leaves out the declaration, so the declaration is written
                    // first and the element text is appended after it.
                    result = strEt.Declaration + strEt.ToString();
                }
            }
            else
            {
                System.Runtime.Serialization.DataContractSerializer serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(T));
                using (System.IO.MemoryStream strm = new System.IO.MemoryStream())
                {
                    using (XmlTextWriter xw = new XmlTextWriter(strm, System.Text.Encoding.GetEncoding(strEncoding)))
                    {
                        xw.Formatting = (blnIndented ? System.Xml.Formatting.Indented : System.Xml.Formatting.None);
                        serializer.WriteObject(xw, obj);
                        xw.Flush();
                        // The stream bytes are decoded with the same encoding, and a leading
                        // U+FEFF byte-order mark written by the writer is trimmed so the result
                        // starts with the XML itself.
                        result = System.Text.Encoding.GetEncoding(strEncoding).GetString(strm.ToArray()).TrimStart('\uFEFF');
                    }
                }
            }
            return result;
        }

        public T Deserialize<T>(string strImg, string strEncoding, string strRootTagName) where T : class
        {
            // CreateInstance requires T to have a public parameterless constructor, even though
            // ReadObject replaces this instance afterwards.
            T result = System.Activator.CreateInstance<T>();
            // The text is encoded with the named encoding, and DataContractSerializer then reads
            // it back using T's default data contract root name.
            using (System.IO.MemoryStream strm = new System.IO.MemoryStream(System.Text.Encoding.GetEncoding(strEncoding).GetBytes(strImg)))
            {
                using (XmlTextReader tr = new XmlTextReader(strm))
                {
                    tr.XmlResolver = null;
                    System.Runtime.Serialization.DataContractSerializer desSerializer = new System.Runtime.Serialization.DataContractSerializer(typeof(T));
                    result = (T)desSerializer.ReadObject(tr);
                }
            }

            return result;
        }

        public T Deserialize<T>(byte[] byImg, string strEncoding, string strRootTagName) where T : class
        {
            string strTxt = string.Empty;

            // For string T, the bytes are decoded and then passed through or wrapped by the same
            // rules as Serialize. The result goes through object because generic code cannot
            // convert a string to T directly.
            if (typeof(T).Name.ToLower() == "string")
            {
                string strImg = System.Text.Encoding.GetEncoding(strEncoding).GetString(byImg).Trim(); 
                if (strImg.StartsWith("<") && strImg.EndsWith(">"))
                    strTxt = strImg;
                else
                {
                    System.Xml.Linq.XDocument strEt = new System.Xml.Linq.XDocument(
                        new System.Xml.Linq.XDeclaration("1.0", strEncoding, "yes"),
                        new System.Xml.Linq.XElement(strRootTagName, strImg)
                    );
                    strTxt = strEt.Declaration + strEt.ToString();
                }
                 
                object res = strTxt; // Asignar strTxt a una variable de tipo object.
                return res as T;
            }

            // Non-string types read the raw bytes directly, so the XML declaration or a byte-order
            // mark decides the decoding, not strEncoding.
            T result = System.Activator.CreateInstance<T>();
            using (System.IO.MemoryStream strm = new System.IO.MemoryStream(byImg))
            {
                using (XmlTextReader tr = new XmlTextReader(strm))
                {
                    tr.XmlResolver = null;
                    System.Runtime.Serialization.DataContractSerializer desSerializer = new System.Runtime.Serialization.DataContractSerializer(typeof(T));
                    result = (T)desSerializer.ReadObject(tr);
                }
            }

            return result;
        }

        public void Serialize<T>(System.IO.Stream stream, T obj, string strEncoding, bool blnIndented, string strRootTagName) where T : class
        {
            if (typeof(T).Name.ToLower() == "string")
            {
                byte[] result = null;
                string strData = Convert.ToString(obj).Trim();
                // When the text already looks like XML, the untrimmed original is encoded and
                // written; only the check itself uses the trimmed copy.
                if (strData.StartsWith("<") && strData.EndsWith(">"))
                    result = System.Text.Encoding.GetEncoding(strEncoding).GetBytes(Convert.ToString(obj));
                else
                {
                    System.Xml.Linq.XDocument strEt = new System.Xml.Linq.XDocument(
                        new System.Xml.Linq.XDeclaration("1.0", strEncoding, "yes"),
                        new System.Xml.Linq.XElement(strRootTagName, Convert.ToString(obj))
                    );
                    result = System.Text.Encoding.GetEncoding(strEncoding).GetBytes(strEt.Declaration + strEt.ToString());
                } 

                // The whole byte array is written and the stream is flushed; the stream is left
                // open for the caller.
                stream.Write(result, 0, result.GetLength(0));
                stream.Flush();
            }
            else
            {
                // An empty root tag falls back to the type name with an empty namespace, so a
                // Customer with "" is written as a Customer root element; any other value renames
                // the root.
                System.Runtime.Serialization.DataContractSerializer serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(T), (strRootTagName == "" ? typeof(T).Name : strRootTagName), "");

                // The indentation and encoding come from the arguments; the XmlWriter created with
                // these settings writes to the caller's stream.
                System.Xml.XmlWriterSettings encodingSettings = new System.Xml.XmlWriterSettings();
                encodingSettings.Indent = blnIndented;
                encodingSettings.Encoding = System.Text.Encoding.GetEncoding(strEncoding); 
                using (System.Xml.XmlWriter xmlWrite = System.Xml.XmlWriter.Create(stream, encodingSettings))
                {
                    serializer.WriteObject(xmlWrite, obj);
                    xmlWrite.Flush();
                }
            }
        }

        public void SerializeError<T>(System.IO.Stream stream, object err, string strEncoding, bool blnIndented) where T : class
        {
            // The root element is always "Error" with an empty namespace, and the contract comes
            // from err's runtime type, so err must not be null.
            System.Runtime.Serialization.DataContractSerializer serializer = new System.Runtime.Serialization.DataContractSerializer(err.GetType(), "Error", "");

            // Disposing an XmlTextWriter also closes the stream underneath it, so the caller's
            // stream is closed when this method returns.
            using (XmlTextWriter xw = new XmlTextWriter(stream, System.Text.Encoding.GetEncoding(strEncoding)))
            {
                xw.Formatting = (blnIndented ? System.Xml.Formatting.Indented : System.Xml.Formatting.None);
                serializer.WriteObject(xw, err);
                xw.Flush(); 
            }
        }

        #endregion
    } // XmlSerializer

    
    /// <summary>
    /// Serializer factory by serialization type (text)
    /// </summary>
    public class SerializerFactory
    {
        private SerializerFactory () {}

        /// <summary>
        /// Matching is a case-insensitive substring search after Conv.FStr. "application/xml" or
        /// "XML" gives XmlSerializer, and "text/json" gives JsonSerializer. "xml" is checked first,
        /// so text that contains both words gets XML, and any other text, including empty text,
        /// also falls back to XmlSerializer.
        /// </summary>
        public static ISerializer Get (string strText)
        {
            strText = Conv.FStr(strText);

            if ( strText.IndexOf("xml", 0, StringComparison.InvariantCultureIgnoreCase) >= 0)
                return new XmlSerializer();
            else if ( strText.IndexOf("json", 0, StringComparison.InvariantCultureIgnoreCase) >= 0 )
                return new JsonSerializer();

            return new XmlSerializer();
        }
    }
}
