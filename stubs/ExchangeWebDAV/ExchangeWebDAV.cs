// Stand-in for the WebDAV access of an Exchange server (a host program; no Exchange server can be
// had here): an HTTP server on 127.0.0.1 that serves a folder of this machine. Its sub-folders are
// the Exchange folders (http://127.0.0.1:<port>/public/Spam/ is <folder>/public/Spam) and their
// files the items. SEARCH lists the sub-folders ("DAV:isfolder" = true) or the files of a folder
// as a:href elements of a DAV: multistatus, GET reads an item, DELETE removes it. No login asked.
//   mono ExchangeWebDAV.exe <folder> <port>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace ExchangeWebDAV
{
	public class Server : IDisposable
	{
		private readonly string g_root;
		private readonly HttpListener g_listener = new HttpListener();

		public Server(string Root, int Port)
		{
			g_root = Path.GetFullPath(Root);
			g_listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
			g_listener.Start();
			Thread thread = new Thread(Serve);
			thread.IsBackground = true;
			thread.Start();
		}

		public static void Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.Error.WriteLine("usage: ExchangeWebDAV.exe <folder> <port>");
				Environment.Exit(1);
			}
			new Server(args[0], int.Parse(args[1]));
			Console.WriteLine("Exchange WebDAV stand-in: http://127.0.0.1:" + args[1] + "/ serves " + Path.GetFullPath(args[0]));
			Thread.Sleep(Timeout.Infinite);
		}

		public void Dispose()
		{
			g_listener.Close();
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = g_listener.GetContext();
				}
				catch
				{
					return;
				}
				try
				{
					Answer(ctx);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine(e);
					ctx.Response.StatusCode = 500;
				}
				ctx.Response.Close();
			}
		}

		private void Answer(HttpListenerContext ctx)
		{
			string path = Path.Combine(g_root, Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).Trim('/'));
			HttpListenerResponse response = ctx.Response;
			byte[] body = null;
			switch (ctx.Request.HttpMethod)
			{
				case "SEARCH":
					if (!Directory.Exists(path))
					{
						response.StatusCode = 404;
						return;
					}
					string query = new StreamReader(ctx.Request.InputStream).ReadToEnd();
					bool folders = query.Replace(" ", "").Contains("\"DAV:isfolder\"=true");
					string url = ctx.Request.Url.GetLeftPart(UriPartial.Path).TrimEnd('/') + "/";
					StringBuilder xml = new StringBuilder("<?xml version=\"1.0\"?><a:multistatus xmlns:a=\"DAV:\">");
					foreach (string item in folders ? Directory.GetDirectories(path) : Directory.GetFiles(path))
						xml.Append("<a:response><a:href>" + url + Uri.EscapeDataString(Path.GetFileName(item)) + (folders ? "/" : "") + "</a:href></a:response>");
					body = Encoding.UTF8.GetBytes(xml.Append("</a:multistatus>").ToString());
					response.StatusCode = 207;
					response.ContentType = "text/xml";
					break;
				case "GET":
					if (!File.Exists(path))
					{
						response.StatusCode = 404;
						return;
					}
					body = File.ReadAllBytes(path);
					response.ContentType = "message/rfc822";
					break;
				case "DELETE":
					if (!File.Exists(path))
					{
						response.StatusCode = 404;
						return;
					}
					File.Delete(path);
					break;
				default:
					response.StatusCode = 405;
					return;
			}
			if (body != null)
			{
				response.ContentLength64 = body.Length;
				response.OutputStream.Write(body, 0, body.Length);
			}
		}
	}
}
