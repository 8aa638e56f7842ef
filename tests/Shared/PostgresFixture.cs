// PostgreSQL (the SQL Server stand-in) for the test projects that read databases through the ADODB
// stand-in (linked into each): started by postgres.sh in a temp folder and on a free loopback port of
// its own for the whole test run, stopped and removed at the end.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Shared.Tests
{
	/// <summary>
	/// postgres.sh starts the server on 127.0.0.1 and a free port in a temp folder; the ADODB
	/// stand-in takes the port from PGPORT. Stopped and removed at the end.
	/// </summary>
	public class PostgresFixture : IDisposable
	{
		public readonly string Root = Path.Combine(Path.GetTempPath(), "pp-pg-" + Guid.NewGuid().ToString("N"));
		public readonly int Port;
		private static readonly string Script = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(PostgresFixture).Assembly.Location), "..", "..", "postgres.sh"));

		public PostgresFixture()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			Port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Environment.SetEnvironmentVariable("PGPORT", Port.ToString());
			Environment.SetEnvironmentVariable("PGUSER", "postgres");
			if (Run("start") != 0)
			{
				string log = Path.Combine(Root, "script.log");
				string reason = File.Exists(log) ? File.ReadAllText(log) : "";
				Dispose();
				throw new InvalidOperationException("the SQL Server stand-in did not start: " + reason);
			}
		}

		/// <summary>Runs the script; its output goes to a file, as the server it starts stays running.</summary>
		private int Run(string command)
		{
			Directory.CreateDirectory(Root);
			ProcessStartInfo info = new ProcessStartInfo("/bin/bash", "-c \"'" + Script + "' " + command + " > '" + Path.Combine(Root, "script.log") + "' 2>&1\"");
			info.UseShellExecute = false;
			info.EnvironmentVariables["PG_DIR"] = Path.Combine(Root, "pg");
			info.EnvironmentVariables["PGPORT"] = Port.ToString();
			using (Process p = Process.Start(info))
			{
				if (!p.WaitForExit(120000))
					p.Kill();
				return p.HasExited ? p.ExitCode : -1;
			}
		}

		public void Dispose()
		{
			Run("stop");
			Directory.Delete(Root, true);
		}
	}
}
