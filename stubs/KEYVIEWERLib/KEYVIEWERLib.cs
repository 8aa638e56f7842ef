// Stand-in for KEYVIEWERLib, the COM interop of Kaspersky's licence key viewer that the anti-virus
// engine installs: it opens a licence key file and tells when the key expires. The engine is not
// installed here and its sealed key format is not read: a key file is opened as the viewer opens
// it (a missing or empty file is refused), and every key shows as expired, as no licence of any
// kind is valid on this machine.
namespace KEYVIEWERLib
{
	using System;
	using System.IO;

	public interface KavKeyViewer
	{
		void LoadKeyFile(string FileName);
		DateTime ExpirationDate { get; }
	}

	public class KavKeyViewerClass : KavKeyViewer
	{
		private string g_keyFile = null;

		/// <summary>Opens a key file; a missing, unreadable or empty file is refused.</summary>
		public virtual void LoadKeyFile(string FileName)
		{
			g_keyFile = null;
			if (File.ReadAllBytes(FileName).Length == 0)
				throw new InvalidDataException("Not a licence key file: " + FileName);
			g_keyFile = FileName;
		}

		/// <summary>The expiry of the loaded key: the earliest date, since no key is valid here.</summary>
		public virtual DateTime ExpirationDate
		{
			get
			{
				if (g_keyFile == null)
					throw new InvalidOperationException("No licence key file is loaded.");
				return DateTime.MinValue;
			}
		}
	}
}
