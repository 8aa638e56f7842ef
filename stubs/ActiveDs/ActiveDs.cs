// Stand-in for ActiveDs (Active Directory Service Interfaces): ADSystemInfo, which names the
// domain this machine belongs to and its account there. The domain is the logon's domain
// (USERDNSDOMAIN) or the machine's DNS domain; a machine in no domain fails as ADSystemInfo
// does there.
namespace ActiveDs
{
	using System;
	using System.Net;
	using System.Net.NetworkInformation;
	using System.Runtime.InteropServices;

	public interface ADSystemInfo
	{
		string ComputerName { get; }
		string DomainDNSName { get; }
		string DomainShortName { get; }
	}

	public class ADSystemInfoClass : ADSystemInfo
	{
		/// <summary>
		/// The distinguished name of this machine's account, in the domain's Computers container.
		/// </summary>
		public virtual string ComputerName
		{
			get { return "CN=" + Dns.GetHostName().Split('.')[0].ToUpper() + ",CN=Computers,DC=" + DomainDNSName.Replace(".", ",DC="); }
		}

		/// <summary>
		/// The DNS domain of this machine: the domain of the logon (USERDNSDOMAIN, as Windows sets
		/// it for a domain account), else the system's domain name, else what follows the host
		/// name in its fully qualified name.
		/// </summary>
		public virtual string DomainDNSName
		{
			get
			{
				string domain = Environment.GetEnvironmentVariable("USERDNSDOMAIN");
				if (String.IsNullOrEmpty(domain))
					domain = IPGlobalProperties.GetIPGlobalProperties().DomainName;
				if (String.IsNullOrEmpty(domain) || domain == "(none)")
				{
					string host = Dns.GetHostEntry(Dns.GetHostName()).HostName;
					domain = host.IndexOf('.') == -1 ? "" : host.Substring(host.IndexOf('.') + 1);
				}
				if (domain.Length == 0)
					throw new COMException("The specified domain either does not exist or could not be contacted.", unchecked((int)0x8007054B));
				return domain;
			}
		}

		/// <summary>
		/// The NetBIOS name of the domain: its first label, in capitals.
		/// </summary>
		public virtual string DomainShortName
		{
			get { return DomainDNSName.Split('.')[0].ToUpper(); }
		}
	}
}
