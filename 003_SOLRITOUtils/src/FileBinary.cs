using System;
using System.Collections.Generic;
using System.IO;

namespace SOLRITO.Utils
{
    public class FileBinary
    {
        /// <summary>
        /// Writes a source string to a destination file (as binary).
        /// </summary>
        /// <param name="DestFile">Path/File name of the file to Write to. Will be overwritten without warning.</param>
        /// <param name="stSourceStream">A Stream of binary data to be placed in the destination File.</param>
        public static void Write(string DestFile, Stream stSourceStream)
        {
            BinaryWriter binwrite = null;
            BinaryReader binreader = null;

            try
            {
                binwrite = new BinaryWriter(new FileStream(DestFile, FileMode.Create, FileAccess.Write));
                // A file opened with FileMode.Create is already empty at position 0, so this seek
                // changes nothing.
                binwrite.BaseStream.Seek(0, SeekOrigin.Begin);

                binreader = new BinaryReader(stSourceStream);
                // Rewinds the source so the whole stream is written, whatever was read from it
                // before. The stream must support seeking and Length.
                binreader.BaseStream.Seek(0, SeekOrigin.Begin);

                // Copies one byte per call, so the time taken grows with the stream's length.
                while (stSourceStream.Position < stSourceStream.Length)
                    binwrite.Write(binreader.ReadByte());

                binwrite.Close();
                // Closing the reader also closes the caller's source stream.
                binreader.Close();
                binreader = null;
                binwrite = null;
            }
            finally
            {
                if (binwrite != null) binwrite.Dispose();
            }
        }

        /// <summary>
        /// Writes a ArrayList of data to a destination file (as binary).
        /// </summary>
        /// <param name="DestFile">Path/File name of the file to Write to. Will be overwritten without warning.</param>
        /// <param name="arrSourceList">An ArrayList of binary data to be placed in the destination File.</param>
        public static void Write(string DestFile, System.Collections.ArrayList arrSourceList)
        {
            BinaryWriter binwrite = null;

            try
            {
                binwrite = new BinaryWriter(new FileStream(DestFile, FileMode.Create, FileAccess.Write));
                binwrite.BaseStream.Seek(0, SeekOrigin.Begin);

                System.Collections.IEnumerator i = arrSourceList.GetEnumerator();

                while (i.MoveNext())
                    binwrite.Write(Convert.ToString(i.Current));

                binwrite.Close();
                binwrite = null;
            }
            finally
            {
                if (binwrite != null) binwrite.Dispose();
            }
        }
        /// <summary>
        /// Writes a byte array of data to a destination file (as binary).
        /// </summary>
        /// <param name="DestFile">Path/File name of the file to Write to. Will be overwritten without warning.</param>
        /// <param name="byt">A byte array of binary data to be placed in the destination File.</param>
        public static void Write(string DestFile, byte[] byt)
        {
            try
            {
                using (FileStream fs = new FileStream(DestFile, FileMode.Create, FileAccess.Write))
                    fs.Write(byt, 0, byt.Length);
            }
            catch (Exception ex)
            {
                // throw ex resets the stack trace.
                throw ex;
            }
        }

        public static void Copy(string SourceFile, string DestFile)
        {
            BinaryWriter binwrite = null;
            BinaryReader binreader = null;
            FileStream fs = null;

            try
            {
                binwrite = new BinaryWriter(new FileStream(DestFile, FileMode.Create, FileAccess.Write));
                binwrite.BaseStream.Seek(0, SeekOrigin.Begin);

                //Copy Data to Destination
                fs = new FileStream(SourceFile, FileMode.Open, FileAccess.Read);
                binreader = new BinaryReader(fs);
                binreader.BaseStream.Seek(0, SeekOrigin.Begin);

                // Reads one byte at a time until the source position reaches its length at the
                // time of each check.
                while (fs.Position < fs.Length)
                    binwrite.Write(binreader.ReadByte());

                binreader.Close();
                binwrite.Close();

                binwrite = null;
                binreader = null;
                fs = null;

            }
            catch
            {
                throw;

            }
            finally
            {
                if (binreader != null) binreader.Dispose();
                if (binwrite != null) binwrite.Dispose();

                binwrite = null;
                binreader = null;
                fs = null;
            }
        }

        public static byte[] Read(string FileName)
        {
            // Opened for read only, sharing read and write, so read-only files and files held
            // open by another program can be read.
            FileStream fileStream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

            BinaryReader reader = new BinaryReader(fileStream);

            // The size is read separately from the open stream. A file over int.MaxValue bytes
            // makes the conversion throw an overflow error.
            int numBytes = Convert.ToInt32(File.Size(FileName));

            byte[] bytInBin = reader.ReadBytes(numBytes);

            fileStream.Close();
            reader.Close();

            return bytInBin;
        }
    }
}
