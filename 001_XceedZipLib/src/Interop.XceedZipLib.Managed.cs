// Managed bodies of the zip/compression component's coclasses, whose COM objects cannot be
// created here: XceedCompressionClass compresses buffers with System.IO.Compression (deflate
// inside gzip's header and checksum, so damaged data is found), XceedZipClass zips and unzips
// files with DotNetZip. Password-protected data goes through DotNetZip: a zip archive, or for a
// buffer a zip holding one encrypted entry.
namespace XceedZipLib
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.IO.Compression;
	using System.Text;
	using System.Text.RegularExpressions;
	using Ionic.Zip;
	using ZipFile = Ionic.Zip.ZipFile;

	public partial class XceedCompressionClass
	{
		#region Fields and properties
		// Name of the single entry of a password-protected buffer.
		private const string g_bufferEntry = "data";
		private string g_license = "";
		private MemoryStream g_pending = new MemoryStream();

		public virtual xcdCompressionLevel CompressionLevel { get; set; }
		public virtual xcdCompressionMethod CompressionMethod { get; set; }
		public virtual string EncryptionPassword { get; set; } = "";
		#endregion

		#region Compress / Uncompress
		/// <summary>
		/// Gathers the chunks passed in until bEndOfData; then returns all of them as one buffer.
		/// A string crosses as its BSTR, so its bytes are UTF-16.
		/// </summary>
		private bool GatherInput(object vaSource, bool bEndOfData, out byte[] data)
		{
			byte[] chunk = vaSource is string ? Encoding.Unicode.GetBytes((string)vaSource) : (byte[])vaSource;
			g_pending.Write(chunk, 0, chunk.Length);
			data = null;
			if (bEndOfData == false)
				return false;
			data = g_pending.ToArray();
			g_pending = new MemoryStream();
			return true;
		}

		private xcdCompressionError CompressBuffer(ref object vaSource, out object vaCompressed, bool bEndOfData)
		{
			byte[] data;
			vaCompressed = new byte[0];
			if (GatherInput(vaSource, bEndOfData, out data) == false)
				return xcdCompressionError.cmrcSuccess;

			MemoryStream output = new MemoryStream();
			if (String.IsNullOrEmpty(EncryptionPassword))
			{
				using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress, true))
					gzip.Write(data, 0, data.Length);
			}
			else
			{
				using (ZipFile zip = new ZipFile())
				{
					zip.Password = EncryptionPassword;
					zip.AddEntry(g_bufferEntry, data);
					zip.Save(output);
				}
			}
			vaCompressed = output.ToArray();
			return xcdCompressionError.cmrcSuccess;
		}

		private xcdCompressionError UncompressBuffer(ref object vaSource, out object vaUncompressed, bool bEndOfData)
		{
			byte[] data;
			vaUncompressed = new byte[0];
			if (GatherInput(vaSource, bEndOfData, out data) == false)
				return xcdCompressionError.xcdUncompressNoError;

			MemoryStream output = new MemoryStream();
			try
			{
				// A zip's local header "PK\x03\x04" tells a password-protected buffer from gzip.
				if (data.Length > 4 && data[0] == 'P' && data[1] == 'K' && data[2] == 3 && data[3] == 4)
				{
					using (ZipFile zip = ZipFile.Read(new MemoryStream(data)))
						zip[g_bufferEntry].ExtractWithPassword(output, EncryptionPassword);
				}
				else
				{
					using (GZipStream gunzip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
						gunzip.CopyTo(output);
				}
			}
			catch (BadPasswordException)
			{
				return xcdCompressionError.xcdUncompressInvalidPassword;
			}
			catch (Exception)
			{
				return xcdCompressionError.xcdUncompressCorruptedData;
			}
			vaUncompressed = output.ToArray();
			return xcdCompressionError.xcdUncompressNoError;
		}
		#endregion
	}

	public partial class XceedZipClass
	{
		#region Fields and properties
		private string g_license = "";

		public virtual string BasePath { get; set; } = "";
		public virtual string EncryptionPassword { get; set; } = "";
		public virtual string FilesToExclude { get; set; } = "";
		public virtual string FilesToProcess { get; set; } = "";
		public virtual bool ProcessSubfolders { get; set; }
		public virtual string UnzipToFolder { get; set; } = "";
		public virtual string ZipFilename { get; set; } = "";

		public event _IXceedZipEvents_ZipCommentEventHandler ZipComment;
		public event _IXceedZipEvents_GlobalStatusEventHandler GlobalStatus;
		#endregion

		#region Masks
		/// <summary>
		/// A mask list separates its masks with '|'; '*' and '?' are wildcards, matched without
		/// regard to case as on Windows.
		/// </summary>
		private static Regex[] MaskList(string Masks)
		{
			List<Regex> list = new List<Regex>();
			foreach (string mask in Masks.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
				list.Add(new Regex("^" + Regex.Escape(mask.Trim()).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase));
			return list.ToArray();
		}

		private static bool Matches(Regex[] Masks, string Filename)
		{
			foreach (Regex mask in Masks)
				if (mask.IsMatch(Filename))
					return true;
			return false;
		}

		private void RaiseGlobalStatus(int FilesTotal, int FilesProcessed, int FilesSkipped)
		{
			if (GlobalStatus != null)
				GlobalStatus(FilesTotal, FilesProcessed, FilesSkipped, (short)(100 * FilesProcessed / FilesTotal), 0, 0, 0, (short)(100 * FilesProcessed / FilesTotal), 0, 0);
		}
		#endregion

		#region Zip / Unzip
		/// <summary>
		/// Adds to ZipFilename the files of BasePath (and its sub-folders when ProcessSubfolders)
		/// whose names match FilesToProcess and no mask of FilesToExclude, stored under their path
		/// relative to BasePath and encrypted with EncryptionPassword when one is set.
		/// </summary>
		private xcdError ZipFiles()
		{
			Regex[] include = MaskList(FilesToProcess.Length > 0 ? FilesToProcess : "*");
			Regex[] exclude = MaskList(FilesToExclude);
			string basePath = Path.GetFullPath(BasePath.Length > 0 ? BasePath : ".");
			List<string> files = new List<string>();
			if (Directory.Exists(basePath))
				foreach (string file in Directory.GetFiles(basePath, "*", ProcessSubfolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
					if (Matches(include, Path.GetFileName(file)) && Matches(exclude, Path.GetFileName(file)) == false)
						files.Add(file);
			if (files.Count == 0)
				return xcdError.xerNothingToDo;

			try
			{
				using (ZipFile zip = File.Exists(ZipFilename) ? ZipFile.Read(ZipFilename) : new ZipFile(ZipFilename))
				{
					zip.Password = String.IsNullOrEmpty(EncryptionPassword) ? null : EncryptionPassword;
					for (int i = 0; i < files.Count; i++)
					{
						zip.UpdateFile(files[i], Path.GetDirectoryName(files[i]).Substring(basePath.Length).Trim(Path.DirectorySeparatorChar));
						RaiseGlobalStatus(files.Count, i + 1, 0);
					}
					string comment = zip.Comment ?? "";
					if (ZipComment != null)
						ZipComment(ref comment);
					zip.Comment = comment;
					zip.Save();
				}
			}
			catch (Exception)
			{
				return xcdError.xerWriteZipFile;
			}
			return xcdError.xerSuccess;
		}

		/// <summary>
		/// Extracts every file of ZipFilename into UnzipToFolder, replacing files that exist; a
		/// file whose password does not match EncryptionPassword is skipped.
		/// </summary>
		private xcdError UnzipFiles()
		{
			int skipped = 0;
			try
			{
				using (ZipFile zip = ZipFile.Read(ZipFilename))
				{
					int processed = 0;
					foreach (ZipEntry entry in zip)
					{
						try
						{
							entry.ExtractWithPassword(UnzipToFolder, ExtractExistingFileAction.OverwriteSilently, EncryptionPassword);
						}
						catch (BadPasswordException)
						{
							skipped++;
						}
						RaiseGlobalStatus(zip.Count, ++processed, skipped);
					}
				}
			}
			catch (Exception)
			{
				return xcdError.xerOpenZipFile;
			}
			return skipped > 0 ? xcdError.xerFilesSkipped : xcdError.xerSuccess;
		}
		#endregion
	}
}
