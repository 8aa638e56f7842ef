// A browser for the tests: one session (its cookies), the page last shown and its form, plain form
// posts as the pages' script makes them and postbacks of the page's server controls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace WebManager.Tests
{
	public class Browser
	{
		private readonly string g_root;
		private readonly CookieContainer g_cookies = new CookieContainer();
		public string Html = "";
		public Uri Url;
		/// <summary>The Accept-Language header the browser sends.</summary>
		public string Language = "en-US";

		public Browser(string root)
		{
			g_root = root;
		}

		public string Get(string path)
		{
			return Send(new Uri(new Uri(g_root), path), null);
		}

		/// <summary>A plain post of the given fields (name, value, ...), without view state.</summary>
		public string Post(string path, params string[] fields)
		{
			return Send(new Uri(new Uri(g_root), path), Encode(fields));
		}

		/// <summary>
		/// A postback of the page last shown: its hidden fields (view state and the page's own) and
		/// the given fields, e.g. a button's name and value or __EVENTTARGET.
		/// </summary>
		public string PostBack(params string[] fields)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			foreach (Match input in Regex.Matches(Html, "<input\\b" + Tag + "*type=\"hidden\"" + Tag + "*>"))
			{
				string name = Attribute(input.Value, "name");
				if (name != null)
					form[name] = HttpUtility.HtmlDecode(Attribute(input.Value, "value") ?? "");
			}
			for (int i = 0; i < fields.Length; i += 2)
				form[fields[i]] = fields[i + 1];
			List<string> list = new List<string>();
			foreach (KeyValuePair<string, string> pair in form)
			{
				list.Add(pair.Key);
				list.Add(pair.Value);
			}
			return Send(Url, Encode(list.ToArray()));
		}

		/// <summary>The text of the element with this id (tags removed, entities decoded).</summary>
		public string Text(string id)
		{
			Match m = Regex.Match(Html, "<(\\w+)[^>]*\\sid=\"" + Regex.Escape(id) + "\"[^>]*>(.*?)</\\1>", RegexOptions.Singleline);
			return m.Success ? HttpUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "<[^>]*>", "")).Trim() : null;
		}

		/// <summary>The value of the input with this name.</summary>
		public string Value(string name)
		{
			foreach (Match input in Regex.Matches(Html, "<input\\b" + Tag + "*>"))
			{
				if (Attribute(input.Value, "name") == name)
					return HttpUtility.HtmlDecode(Attribute(input.Value, "value") ?? "");
			}
			return null;
		}

		/// <summary>The values of the message rows' check boxes, in list order.</summary>
		public List<string> Rows()
		{
			List<string> rows = new List<string>();
			foreach (Match input in Regex.Matches(Html, "<input\\b" + Tag + "*name=\"chkMsg\"" + Tag + "*>"))
				rows.Add(HttpUtility.HtmlDecode(Attribute(input.Value, "value")));
			return rows;
		}

		/// <summary>Inside a tag: any character but its end, or a quoted value (which may hold a '>').</summary>
		private const string Tag = "(?:[^>\"]|\"[^\"]*\")";

		private static string Attribute(string tag, string name)
		{
			Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
			return m.Success ? m.Groups[1].Value : null;
		}

		private static string Encode(string[] fields)
		{
			StringBuilder body = new StringBuilder();
			for (int i = 0; i < fields.Length; i += 2)
				body.Append(i == 0 ? "" : "&").Append(HttpUtility.UrlEncode(fields[i])).Append('=').Append(HttpUtility.UrlEncode(fields[i + 1]));
			return body.ToString();
		}

		private string Send(Uri url, string body)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.CookieContainer = g_cookies;
			request.Timeout = 300000;
			request.Headers["Accept-Language"] = Language;
			if (body != null)
			{
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				byte[] bytes = Encoding.UTF8.GetBytes(body);
				using (Stream s = request.GetRequestStream())
					s.Write(bytes, 0, bytes.Length);
			}
			HttpWebResponse response;
			try
			{
				response = (HttpWebResponse)request.GetResponse();
			}
			catch (WebException e)
			{
				if (e.Response == null)
					throw;
				response = (HttpWebResponse)e.Response;
			}
			using (response)
			using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
			{
				Url = response.ResponseUri;
				Html = reader.ReadToEnd();
			}
			return Html;
		}
	}
}
