/*
 * Turns objects into JSON text or stream output and reads them back, using
 * DataContractJsonSerializer over a JSON XmlDictionaryWriter or reader built for a caller-named
 * encoding. When T is a type named String, both Serialize overloads skip the contract serializer:
 * text already bracketed as an object or array passes through, and anything else is wrapped under
 * strRootTagName. Encoding names go to Encoding.GetEncoding, so an unknown name throws
 * ArgumentException before anything is written or read.
 */
using System;
using System.Web;
using System.Text;
using System.Data;
using System.Runtime.Serialization.Json;
using System.Xml;
using System.IO;

namespace SOLRITO.Utils.Serialization
	{
	public class JsonSerializer : ISerializer
	{
		string ISerializer.ContentType { get { return "application/json"; } }

		/// <summary>
		/// A string that already looks like a JSON object or array is returned as it is; any other
		/// string is wrapped as {"root": "text"}, escaped as a JSON string.
		/// </summary>
		public string Serialize<T>(T obj, string strEncoding, bool blnIndented, string strRootTagName) where T: class 
			{
			string strResult = string.Empty;
			// The test compares only the type name, case-insensitively, so it matches
			// System.String.
			if ( typeof(T).Name.ToLower()=="string")
				{
				string strContent = Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture).Trim();
				// Only the first and last characters are checked after trimming: "  [1,2] " comes
				// back as "[1,2]", and "{x}" also passes through unchanged.
				if (strContent.StartsWith("{") && strContent.EndsWith("}") 
				    ||   strContent.StartsWith("[") && strContent.EndsWith("]"))
					strResult = strContent;
				else
					strResult = "{\"" + strRootTagName + "\": \"" + HttpUtility.JavaScriptStringEncode(strContent) + "\" }";

				return strResult;
				}

			DataContractJsonSerializer JsonObj  = new DataContractJsonSerializer(typeof(T));
			using (MemoryStream strm = new MemoryStream())
				{
				using (XmlDictionaryWriter wrt = JsonReaderWriterFactory.CreateJsonWriter(strm, Encoding.GetEncoding(strEncoding)))
					{
					JsonObj.WriteObject(wrt, obj);
					wrt.Flush();
					// The bytes are decoded with the same encoding the writer used, after Flush,
					// so the buffer holds the complete output.
					strResult = Encoding.GetEncoding(strEncoding).GetString(strm.ToArray());
					}
				}
			return strResult;
			}

		public T Deserialize<T>(string strImg, string strEncoding, string strRootTagName) where T : class
			{
			// Activator.CreateInstance needs a public parameterless constructor on T, or it throws
			// before any input is read; the instance is then replaced by what ReadObject returns.
			T ResponseObj = Activator.CreateInstance<T>();
			using (MemoryStream strm = new MemoryStream(Encoding.GetEncoding(strEncoding).GetBytes(strImg)))
			{
				// strEncoding is used twice: to turn strImg into bytes and to tell the reader how
				// to decode them. XmlDictionaryReaderQuotas.Max raises the reader's size and depth
				// limits to their maximum.
				using (XmlDictionaryReader wrt = JsonReaderWriterFactory.CreateJsonReader(strm, Encoding.GetEncoding(strEncoding), XmlDictionaryReaderQuotas.Max, null))
				{
					DataContractJsonSerializer xMLObj = new DataContractJsonSerializer(typeof(T));
					ResponseObj = (T)xMLObj.ReadObject(wrt);
				}
			}
			return ResponseObj;
			}

		public T Deserialize<T>(byte[] byImg, string strEncoding, string strRootTagName) where T : class
			{
			T ResponseObj = Activator.CreateInstance<T>();
			// Unlike the string overload, the bytes are used as given; strEncoding only tells the
			// JSON reader how to decode them.
			using (MemoryStream strm = new MemoryStream(byImg))
			{
				using (XmlDictionaryReader wrt = JsonReaderWriterFactory.CreateJsonReader(strm, Encoding.GetEncoding(strEncoding), XmlDictionaryReaderQuotas.Max, null))
				{
					DataContractJsonSerializer xMLObj = new DataContractJsonSerializer(typeof(T));
					ResponseObj = (T)xMLObj.ReadObject(wrt);
				}
			}
			return ResponseObj;
			}


		public void Serialize<T>(System.IO.Stream stream, T obj, string strEncoding, bool blnIndented, string strRootTagName) where T: class
			{
			// Serializar y escibir en el resultado.
			if ( typeof(T).Name.ToLower()=="string")
				{
				byte[] strBytes = null;
				string strContent = Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture).Trim();
				if (strContent.StartsWith("{") && strContent.EndsWith("}") 
				    ||   strContent.StartsWith("[") && strContent.EndsWith("]"))
				    strBytes = Encoding.GetEncoding(strEncoding).GetBytes(strContent);
				else
					strBytes = Encoding.GetEncoding(strEncoding).GetBytes("{\"" + strRootTagName + "\": \"" + HttpUtility.JavaScriptStringEncode(strContent) + "\" }");

				stream.Write(strBytes, 0, strBytes.GetLength(0));
				stream.Flush();
				return ;
				}

			DataContractJsonSerializer JsonObj  = new DataContractJsonSerializer(typeof(T));
			// Here the JSON writer is created directly over the caller's stream instead of over a
			// memory buffer.
			using (XmlDictionaryWriter wrt = JsonReaderWriterFactory.CreateJsonWriter(stream, Encoding.GetEncoding(strEncoding)))
				{
				JsonObj.WriteObject(wrt, obj);
				wrt.Flush();
				}
			}


		public void SerializeError<T>(System.IO.Stream stream, object err, string strEncoding, bool indented) where T : class
		{
			// serialize the exception
			DataContractJsonSerializer serializer = new DataContractJsonSerializer(err.GetType());
			using (XmlDictionaryWriter wrt = JsonReaderWriterFactory.CreateJsonWriter(stream, Encoding.GetEncoding(strEncoding)))
			{
				serializer.WriteObject(wrt, err);
				wrt.Flush();
			}
		}

		}
	}
