using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public partial class BayeisanImportUtils
    {
        #region WebDAV Access

        /// <summary>
        /// URLs of the items of an Exchange mailbox or public folder, read with a WebDAV PROPFIND
        /// of depth 1; the folders below are read too when SearchSubFolders is set. The folder
        /// itself is not listed. A failed request throws, and ImportWebDAV reports its message.
        /// </summary>
        private static ArrayList GetFolderItems(string szPath, string szUsername, string szPassword, string szUserDomain, bool SearchSubFolders, bool UseNTLM)
        {
            ArrayList items = new ArrayList();

            // Only the href and iscollection properties are asked for, which is enough to tell
            // items from folders.
            string query = "<?xml version=\"1.0\"?><D:propfind xmlns:D=\"DAV:\"><D:prop><D:href/><D:iscollection/></D:prop></D:propfind>";
            string response = WebDAVRequest(szPath, "PROPFIND", query, szUsername, szPassword, szUserDomain, UseNTLM);

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("D", "DAV:");

            foreach (XmlNode node in doc.SelectNodes("//D:response", ns))
            {
                XmlNode href = node.SelectSingleNode("D:href", ns);
                // iscollection sits below propstat/prop, not directly under response, so it is
                // searched at any depth.
                XmlNode iscollection = node.SelectSingleNode(".//D:iscollection", ns);
                if (href == null)
                    continue;

                // The href may come back as a path only, so it is resolved against the folder URL
                // to get an absolute one.
                string url = new Uri(new Uri(szPath), href.InnerText.Trim()).AbsoluteUri;
                // A depth 1 listing includes the folder itself. Skipping it here also keeps the
                // recursion from reading the same folder forever; the match ignores case and a
                // trailing slash.
                if (url.TrimEnd('/').Equals(new Uri(szPath).AbsoluteUri.TrimEnd('/'), StringComparison.OrdinalIgnoreCase))
                    continue;

                // A missing iscollection, or any value but "1", counts the entry as an item.
                if (iscollection != null && iscollection.InnerText.Trim().Equals("1"))
                {
                    if (SearchSubFolders)
                        items.AddRange(GetFolderItems(url, szUsername, szPassword, szUserDomain, SearchSubFolders, UseNTLM));
                }
                else
                {
                    items.Add(url);
                }
            }

            return items;
        }

        /// <summary>
        /// The message source of one item: a GET with "Translate: f", which makes Exchange send
        /// the stored message instead of its web page.
        /// </summary>
        private static string GetEmailContent(string szUrl, string szUsername, string szPassword, string szUserDomain, bool UseNTLM)
        {
            return WebDAVRequest(szUrl, "GET", null, szUsername, szPassword, szUserDomain, UseNTLM);
        }

        private static string WebDAVRequest(string szUrl, string Method, string Body, string szUsername, string szPassword, string szUserDomain, bool UseNTLM)
        {
            ServicePointManager.CertificatePolicy = new CertPolicy();

            CredentialCache credentials = new CredentialCache();
            // The credential is bound to this URL and to one scheme, NTLM or Basic.
            credentials.Add(new Uri(szUrl), UseNTLM ? "NTLM" : "Basic", new NetworkCredential(szUsername, szPassword, szUserDomain));

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(szUrl);
            request.Credentials = credentials;
            request.Method = Method;
            // Translate: f goes on every request, PROPFIND included.
            request.Headers.Add("Translate", "f");

            if (Body != null)
            {
                byte[] buff = Encoding.UTF8.GetBytes(Body);
                request.ContentType = "text/xml";
                // A body is sent only with PROPFIND, so only it gets Depth 1: the folder and its
                // direct children.
                request.Headers.Add("Depth", "1");
                request.ContentLength = buff.Length;
                // ContentLength has to be set before the request stream is opened.
                Stream stm = request.GetRequestStream();
                stm.Write(buff, 0, buff.Length);
                stm.Close();
            }

            // A non-success status throws from GetResponse and reaches the caller.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                // The whole response is held as one string, so a large message sits in memory in
                // full.
                return reader.ReadToEnd();
            }
        }

        #endregion
    }
}
