// Stand-in for Redemption, the wrapper that reaches Outlook items without Outlook's security
// prompts. SafeMailItem wraps a mail item, imports a message file (RFC 822, as .eml) into it and
// saves it to a file; with no Outlook here the saved file holds the imported message as it came.
namespace Redemption
{
	using System;
	using System.IO;
	using System.Runtime.InteropServices;

	public interface ISafeMailItem
	{
		object Item { get; set; }
		void Import(string Path, int Type);
		void SaveAs(string Path, object Type);
	}

	[ComImport, Guid("741BEEFD-AEC0-4AFF-84AF-4F61D15F5526"), CoClass(typeof(SafeMailItemClass))]
	public interface SafeMailItem : ISafeMailItem
	{
	}

	public class SafeMailItemClass : SafeMailItem
	{
		private byte[] g_content = new byte[0];

		public virtual object Item { get; set; }

		public virtual void Import(string Path, int Type)
		{
			g_content = File.ReadAllBytes(Path);
		}

		public virtual void SaveAs(string Path, object Type)
		{
			if (Item == null)
				throw new COMException("No item is set.", unchecked((int)0x80004003));
			File.WriteAllBytes(Path, g_content);
		}
	}
}
