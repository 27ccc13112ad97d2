// Stand-in for the MLang text-encoding library (not served by any registry): opens a text file
// in the encoding that Ude.NetStandard detects.
using System.IO;
using System.Text;

namespace MLang
{
    public class Tools
    {
        /// <summary>
        /// A reader over the file in its detected encoding; a byte-order mark wins, and text the
        /// detector cannot name is read as the system's default code page.
        /// </summary>
        public static StreamReader OpenTextFile(string path)
        {
            Encoding encoding = Encoding.Default;
            using (FileStream fs = System.IO.File.OpenRead(path))
            {
                Ude.CharsetDetector detector = new Ude.CharsetDetector();
                detector.Feed(fs);
                detector.DataEnd();
                if (detector.Charset != null)
                {
                    try { encoding = Encoding.GetEncoding(detector.Charset); }
                    catch (System.ArgumentException) { }
                }
            }
            return new StreamReader(path, encoding, true);
        }
    }
}
