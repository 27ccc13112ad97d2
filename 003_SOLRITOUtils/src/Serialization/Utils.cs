/*
 * Static helpers that turn objects into BinaryFormatter bytes and back, into Base64 text of those
 * bytes and back, and into XmlSerializer XML as bytes or strings and back. The string overloads
 * wrap the byte ones: SerializeBinU64String Base64-encodes the result of SerializeBinU64Byte, and
 * DeserializeBinU64(string) decodes the Base64 before it calls the byte overload. A null object
 * serializes to "", and "" deserializes to null, so the two Base64 methods make a round trip.
 */
using System; 
using System.IO; 
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace SOLRITO.Utils.Serialization
{
    /// <summary>
    /// Utility methods
    /// </summary>
    public class Utils
    { 
        #region SerializeBin"U"64

        /// <summary>
        /// The optional Binder is attached only when one is supplied; otherwise the formatter uses
        /// its default type resolution. The caller has to cast the returned object.
        /// </summary>
        public static object DeserializeBinU64(byte[] ObjData, System.Runtime.Serialization.SerializationBinder Binder = null)
        {  
            var MS = new MemoryStream(ObjData);
            var proxy = new BinaryFormatter();
            if (Binder != null)
            {
                proxy.Binder = Binder;
            }
            var ret = proxy.Deserialize(MS);
            MS.Dispose();
            return ret;
        } 

        public static object DeserializeBinU64(string ObjData, System.Runtime.Serialization.SerializationBinder Binder = null) 
        { 
            // An empty string is the output SerializeBinU64String gives for null, so it maps back
            // to null here instead of being Base64-decoded.
            if (ObjData == "")
            {
                return null; 
            } 
            return DeserializeBinU64(Convert.FromBase64String(ObjData), Binder);
        } 
        #endregion

        #region SerializeXml

        /// <summary>
        /// Type is the root type the XmlSerializer is built for, and it must match the root element
        /// of the XML.
        /// </summary>
        public static object DeserializeXml(byte[] ObjXml, Type Type)
        {
            var Prox = new System.Xml.Serialization.XmlSerializer(Type); 
            var mem = new MemoryStream(ObjXml);
            var ret = Prox.Deserialize(mem);
            mem.Dispose(); 
            return ret;
        }

        public static object DeserializeXml(string ObjXml, Type Type)
        {
            var Prox = new System.Xml.Serialization.XmlSerializer(Type);
            var sr = new StringReader(ObjXml);
            var ret = Prox.Deserialize(sr);
            sr.Dispose(); 
            return ret;
        }

        /// <summary>
        /// The serializer is built from the object's runtime type, so obj must not be null.
        /// </summary>
        public static string SerializeXmlString(object obj) 
        {
            var Prox = new System.Xml.Serialization.XmlSerializer(obj.GetType());
            var sw = new StringWriter();
            Prox.Serialize(sw, obj); 
            sw.Dispose();
            return sw.ToString();
        }

        public static byte[] SerializeXmlByte(object obj)
        {
            var Prox = new System.Xml.Serialization.XmlSerializer(obj.GetType());
            var mem = new MemoryStream();
            Prox.Serialize(mem, obj); 
            mem.Dispose();
            return mem.ToArray();
        }

        #endregion

        #region SerializeBin"U"64

        public static byte[] SerializeBinU64Byte(object Obj)
        {
            // A null object yields null bytes instead of an exception; SerializeBinU64String maps
            // that case to "" before it gets here.
            if (Obj == null) return null;
            var Prox = new BinaryFormatter();
            byte[] ret;
            using (var mem = new MemoryStream())
            {
                Prox.Serialize(mem, Obj);
                ret = mem.ToArray();
            } 
            return ret;
        }

        public static string SerializeBinU64String(object Obj)
        {
            if (Obj == null)
            {
                return ""; 
            } 
            return Convert.ToBase64String(SerializeBinU64Byte(Obj));
        } 
        #endregion


    }
}
