/*
 * Compresses and decompresses single files with GZip streams, and builds or extracts zip archives
 * through Ionic.Zip. The GZip helpers stream one file into another and do nothing when either path
 * is blank. The zip helpers add a file, a list of files or a folder, optionally with a password.
 * unZipFolder checks every entry against the target folder with IsInsideFolder before extracting
 * anything.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using Ionic.Zip;
using ZipFile = Ionic.Zip.ZipFile;

namespace SOLRITO.Utils
	{
	public class ZIP
		{
		
	 public static void UncompressFile_GZIP(string PathFileCompressed, string PathFileUnCompressed)
			{
			PathFileCompressed = PathFileCompressed.FStr();
			PathFileUnCompressed = PathFileUnCompressed.FStr();

			if (PathFileCompressed.Length == 0)
				return;

			if (PathFileUnCompressed.Length == 0)
				return;

        // The source is opened before the target is deleted, so a missing source throws and leaves
        // any existing target in place. FileShare.ReadWrite lets it open a file that another
        // process still has open for writing.
        using (FileStream fs = new FileStream(PathFileCompressed, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
			File.Delete(PathFileUnCompressed, true);
            using (FileStream ds = System.IO.File.Create(PathFileUnCompressed))
            using (GZipStream DecompressionStream = new GZipStream(fs, CompressionMode.Decompress))
                DecompressionStream.CopyTo(ds);
            }
        }

	 public static void CompressFile_GZIP(string PathFileUncompressed, string PathFileCompressed)
			{
			PathFileCompressed = PathFileCompressed.FStr();
			PathFileUncompressed = PathFileUncompressed.FStr();

			if (PathFileCompressed.Length == 0)
				return;

			if (PathFileUncompressed.Length == 0)
				return;

        using (FileStream fs = new FileStream(PathFileUncompressed, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
			File.Delete(PathFileCompressed, true);
            using (FileStream cs = System.IO.File.Create(PathFileCompressed))
            using (GZipStream CompressionStream = new GZipStream(cs, CompressionMode.Compress))
	            fs.CopyTo(CompressionStream);
            }
        }

		public static void CompressFile(string File, string FileZIP, string FolderPathWithinFile = "", string Password = "")
			{
			using (ZipFile zip = new ZipFile())
				{
				// Password's Length is read, so it must not be null; with "" no encryption is set.
				if (Password.Length>0)
					{
					zip.Password = Password;
					zip.Encryption = Ionic.Zip.EncryptionAlgorithm.PkzipWeak;
					}

				// An empty FolderPathWithinFile places the entry at the archive root.
				zip.AddFile(File, FolderPathWithinFile);
				zip.Save(FileZIP);
				}
			}

		public static void CompressFiles(List<string> Files, string FileZIP, string Password)
			{
			using (ZipFile zip = new ZipFile())
				{
				if (Password.Length > 0)
					{
					zip.Password = Password;
					zip.Encryption = Ionic.Zip.EncryptionAlgorithm.PkzipWeak;
					}

				zip.AddFiles(Files);
				zip.Save(FileZIP);
				}
			}

		/// <summary>
		/// The password is set before AddDirectory, because it applies only to the entries added
		/// after it is set.
		/// </summary>
		public static void CompressFolder(string Folder, string FileZIP, string Password)
			{
			using (ZipFile zip = new ZipFile())
				{
				if (Password.Length>0)
					{
					zip.Password = Password;
					zip.Encryption = Ionic.Zip.EncryptionAlgorithm.PkzipWeak;
					}

				zip.AddDirectory(Folder);
				zip.Save(FileZIP);
				}
			}

		public static void unZipFolder(string Folder, string FileZIP, string Password)
			{
			using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(FileZIP))
				{
				zip.Password = Password;
				if (Password.Length > 0)
					zip.Encryption = Ionic.Zip.EncryptionAlgorithm.PkzipWeak;

				// Every entry is checked before ExtractAll, so one entry that resolves outside
				// Folder stops the whole extraction before any file is written.
				foreach (ZipEntry oEntry in zip)
					{
					if (!IsInsideFolder(Folder, oEntry.FileName))
						throw new InvalidDataException("Zip entry is outside the target folder: [" + oEntry.FileName + "].");
					}

				zip.ExtractAll(Folder, ExtractExistingFileAction.OverwriteSilently);
				}
			}

		private static bool IsInsideFolder(string Folder, string EntryName)
			{
			// An empty Folder means the current directory. The separator is appended so a sibling
			// folder is not taken as inside: with Folder C:\out, entry "..\output\x" resolves to
			// C:\output\x, which does not start with C:\out\, and "..\x" resolves to C:\x and is
			// also rejected.
			string strBase = System.IO.Path.GetFullPath(string.IsNullOrEmpty(Folder) ? "." : Folder);
			if (!strBase.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
				strBase += System.IO.Path.DirectorySeparatorChar;
			string strTarget = System.IO.Path.GetFullPath(System.IO.Path.Combine(strBase, EntryName));
			return strTarget.StartsWith(strBase, StringComparison.OrdinalIgnoreCase);
			}
		}
	}
