// Stand-in for Outlook, the object library of the Outlook mail client. No Outlook runs here: the
// application makes empty mail items, which hold whatever content is put into them.
namespace Outlook
{
	using System;
	using System.Runtime.InteropServices;

	public enum OlItemType
	{
		olMailItem = 0
	}

	public enum OlSaveAsType
	{
		olMSG = 3
	}

	public interface _Application
	{
		object CreateItem(OlItemType ItemType);
	}

	[ComImport, Guid("00063001-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
	public interface Application : _Application
	{
	}

	public class ApplicationClass : Application
	{
		public virtual object CreateItem(OlItemType ItemType)
		{
			if (ItemType != OlItemType.olMailItem)
				throw new COMException("The item type is not supported.", unchecked((int)0x80070057));
			return new MailItemClass();
		}
	}

	public interface _MailItem
	{
	}

	public class MailItemClass : _MailItem
	{
	}
}
