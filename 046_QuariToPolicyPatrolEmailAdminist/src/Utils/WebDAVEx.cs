/*
 * Sends WebDAV SEARCH queries and returns the response parsed as XML. When form authentication is
 * chosen, it first logs in through the server's login form to obtain session cookies. WebDAVQuery
 * calls FormAuthenticate for the Form auth type and forwards the resulting cookie string in a
 * Cookie header, alongside HTTP credentials. FormAuthenticate installs CertPolicy process-wide
 * through ServicePointManager, so later HTTPS requests in the process use it too.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils {
    public class WebDAVEx {

        /// <summary>
        /// Accepts a server certificate only when the reported problem code is 0.
        /// </summary>
        public class CertPolicy : ICertificatePolicy {
            public CertPolicy() { }

            public bool CheckValidationResult(
              ServicePoint srvPoint, X509Certificate certificate,
              WebRequest request, int certificateProblem) {
                return certificateProblem == 0;
            }
        }

        /// <summary>
        /// Credentials are registered for Path as Basic when AuthType is Basic and as NTLM
        /// otherwise, including Form. The body is the UTF-8 query, with ContentLength set before
        /// the stream is written. Any failure, including a response that isn't valid XML, returns
        /// false with the message prefixed by "(WebDAV query)".
        /// </summary>
        public static bool WebDAVQuery(string Server, string Path, string Query, string Domain, string UserName, string Password, PP_WebDavAuthType AuthType, out XmlDocument xmlDoc, out string ErrorMessage) {

            xmlDoc = null;
            ErrorMessage = "";
            string Cookie = "";

            if (AuthType == PP_WebDavAuthType.Form) {
                if (!FormAuthenticate(Server, Domain, UserName, Password, out Cookie, out ErrorMessage)) {
                    return false;
                }
            }

            try {
                CredentialCache wdavCredentialCache = new CredentialCache();

                wdavCredentialCache.Add(
                    new System.Uri(Path),
                    (AuthType == PP_WebDavAuthType.Basic) ? "Basic" : "NTLM",
                    new NetworkCredential(UserName, Password, Domain));

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Path);

                request.Credentials = wdavCredentialCache;

                if (Cookie.Length > 0) request.Headers.Add("Cookie", Cookie);


                request.KeepAlive = true;
                request.AllowAutoRedirect = false;
                request.ContentType = "text/xml";
                request.Method = "SEARCH";
                byte[] buff = System.Text.Encoding.UTF8.GetBytes(Query);
                request.ContentLength = buff.Length;

                System.IO.Stream stm = request.GetRequestStream();
                stm.Write(buff, 0, buff.Length);
                stm.Close();

                WebResponse response = (HttpWebResponse)request.GetResponse();

                Stream stmResponse = response.GetResponseStream();
                xmlDoc = new XmlDocument();

                xmlDoc.Load(stmResponse);

                stmResponse.Close();
                response.Close();

                return true;


            } catch (Exception e) {
                ErrorMessage = "(WebDAV query) " + e.Message;
            }

            return false;

        }

        /// <summary>
        /// Posts the login form with the unescaped domain, an encoded backslash, the escaped user
        /// name and the escaped password. It discards the response body and keeps only the cookies
        /// collected in cc. Redirects are not followed, so those cookies come from the login
        /// response itself.
        /// </summary>
        public static bool FormAuthenticate(string IP, string Domain, string Username, string Password, out string Cookie, out string ErrorMessage) {

            Cookie = "";
            ErrorMessage = "";

            try {

                ServicePointManager.CertificatePolicy = new CertPolicy();
                Uri oUri = new Uri("https://" + IP + "/exchweb/bin/auth/owaauth.dll");
                System.Net.CookieContainer cc = new System.Net.CookieContainer();
                HttpWebRequest webRequestH = (HttpWebRequest)HttpWebRequest.Create(oUri);
                string post_data = "destination=https%3A%2F%2F" + IP + "%2Fexchange%2F" + Uri.EscapeDataString(Username) + "%2F&username=" + Domain + "%5C" + Uri.EscapeDataString(Username) + "&password=" + Uri.EscapeDataString(Password) + "&SubmitCreds=Log+On&forcedownlevel=0&trusted=0";
                byte[] encodedPostData = System.Text.Encoding.ASCII.GetBytes(post_data);
                webRequestH.CookieContainer = cc;
                webRequestH.KeepAlive = true;
                webRequestH.AllowAutoRedirect = false;
                webRequestH.Method = "POST";
                webRequestH.ContentLength = encodedPostData.Length;

                Stream postdata = webRequestH.GetRequestStream();
                postdata.Write(encodedPostData, 0, encodedPostData.Length);
                postdata.Close();

                HttpWebResponse webResponse = (HttpWebResponse)webRequestH.GetResponse();

                StreamReader responceStream = new StreamReader(webResponse.GetResponseStream());
                responceStream.ReadToEnd();
                responceStream.Close();
                webResponse.Close();

                // For example, the header "sessionid=abc; cadata=\"xyz\"" yields cadata xyz (the
                // text between the quotes) and sessionid abc (the text up to the last ',' or ';').
                // Cookie then becomes "sessionid=abc; cadata=xyz". When a pattern finds no match,
                // Regex.Replace returns the whole header unchanged.
                string mycook = cc.GetCookieHeader(oUri).ToString();
                string cadata = Regex.Replace(mycook, @"(.*)cadata=""(.*)""(.*)", "$2");
                string sessionid = Regex.Replace(mycook, @"(.*)sessionid=(.*)(,|;)(.*)", "$2");
                Cookie = "sessionid=" + sessionid + "; cadata=" + cadata;

            } catch (Exception e) {
                ErrorMessage = "(Form authentication) " + e.Message;
                return false;
            }

            return true;

        }

    }


}
