/*
 * Keeps the file name and opens the file for shared reading with an XML reader, closing both at
 * once, so a missing or locked file makes construction throw.
 */
using System.IO;
using System.Xml;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class PP4_XMLMonitoringMessage
	{
		string g_filename;
		public PP4_XMLMonitoringMessage(string Filename)
		{
			this.g_filename=Filename;
			FileStream fs=new FileStream(Filename,FileMode.Open,FileAccess.Read,FileShare.Read);
			XmlTextReader xml=new XmlTextReader(fs);
			xml.Close();
			fs.Close();

		}
	}
}
