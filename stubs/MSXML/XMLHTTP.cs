// Stand-in for the XMLHTTP request of MSXML (Microsoft XML 2.x): an HTTP request (WebDAV methods
// included) sent with HttpWebRequest; a response in XML is read into a DOM document.
namespace MSXML
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Net;
	using System.Text;

	public interface XMLHTTPRequest
	{
		object responseXML { get; }
		int status { get; }
		string statusText { get; }
		void open(string bstrMethod, string bstrUrl, object varAsync, object bstrUser, object bstrPassword);
		void setRequestHeader(string bstrHeader, string bstrValue);
		void send(object varBody);
	}

	public class XMLHTTPRequestClass : XMLHTTPRequest
	{
		private HttpWebRequest g_request = null;
		private DOMDocumentClass g_responseXML = null;
		private int g_status = 0;
		private string g_statusText = "";

		/// <summary>
		/// The response as a document; an empty document when the response is not XML.
		/// </summary>
		public virtual object responseXML
		{
			get { return g_responseXML; }
		}

		public virtual int status
		{
			get { return g_status; }
		}

		public virtual string statusText
		{
			get { return g_statusText; }
		}

		public virtual void open(string bstrMethod, string bstrUrl, object varAsync, object bstrUser, object bstrPassword)
		{
			g_request = (HttpWebRequest)WebRequest.Create(bstrUrl);
			g_request.Method = bstrMethod;
			if (bstrUser != null && Convert.ToString(bstrUser).Length > 0)
				g_request.Credentials = new NetworkCredential(Convert.ToString(bstrUser), Convert.ToString(bstrPassword));
			g_responseXML = null;
		}

		public virtual void setRequestHeader(string bstrHeader, string bstrValue)
		{
			if (String.Compare(bstrHeader, "Content-Type", true) == 0)
				g_request.ContentType = bstrValue;
			else
				g_request.Headers[bstrHeader] = bstrValue;
		}

		/// <summary>
		/// Sends the request with the body (text, sent as UTF-8) and waits for the response; an
		/// error status still gives its response.
		/// </summary>
		public virtual void send(object varBody)
		{
			if (varBody != null)
			{
				byte[] body = Encoding.UTF8.GetBytes(Convert.ToString(varBody));
				g_request.ContentLength = body.Length;
				using (Stream stream = g_request.GetRequestStream())
					stream.Write(body, 0, body.Length);
			}
			HttpWebResponse response;
			try
			{
				response = (HttpWebResponse)g_request.GetResponse();
			}
			catch (WebException e)
			{
				if (e.Response == null)
					throw;
				response = (HttpWebResponse)e.Response;
			}
			g_status = (int)response.StatusCode;
			g_statusText = response.StatusDescription;
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
			{
				g_responseXML = new DOMDocumentClass();
				g_responseXML.loadXML(reader.ReadToEnd());
			}
			response.Close();
		}
	}
}
