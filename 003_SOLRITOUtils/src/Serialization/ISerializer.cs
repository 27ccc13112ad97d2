/*
 * Contract for pluggable serializers in string, byte-array and stream forms, each taking an
 * encoding name and a root tag; ContentType names the output format.
 */
using System.IO;

namespace SOLRITO.Utils.Serialization
{
	public interface ISerializer
	{
		string ContentType { get; }
		string Serialize<T>(T obj, string encoding, bool indented, string rootTagName) where T : class;
		T Deserialize<T>(string image, string encoding, string rootTagName) where T : class;
		T Deserialize<T>(byte[] image, string encoding, string rootTagName) where T : class;
		void Serialize<T>(Stream stream, T obj, string encoding, bool indented, string rootTagName) where T : class;
		void SerializeError<T>(Stream stream, object err, string encoding, bool indented) where T : class;
	}
}
