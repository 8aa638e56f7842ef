/*
 * Accepts a server certificate only when the framework reports no problem with it, so any nonzero
 * problem code rejects the connection.
 */
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class CertPolicy:ICertificatePolicy
	{
		public bool CheckValidationResult(ServicePoint srvPoint,X509Certificate certificate, WebRequest request, int certificateProblem)
		{
			return certificateProblem==0;
		}

	}
}
