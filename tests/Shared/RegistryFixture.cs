// The registry of a test run (Mono keeps it in files) in a temp folder of its own, shared by the
// test projects (linked into each); the folder is named after the test assembly, in lower case.
using System;
using System.IO;
using Microsoft.Win32;

namespace Shared.Tests
{
	/// <summary>One registry for the test process, in a temp folder; removed at the end.</summary>
	public class RegistryFixture : IDisposable
	{
		public readonly string Root = Path.Combine(Path.GetTempPath(), "pp-" + typeof(RegistryFixture).Assembly.GetName().Name.Replace(".Tests", "").ToLowerInvariant() + "-" + Guid.NewGuid().ToString("N"));

		public RegistryFixture()
		{
			Directory.CreateDirectory(Root);
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
		}

		/// <summary>
		/// The keys go through the registry first: keys the code left open would otherwise be
		/// written back into the removed folder when they are finalized.
		/// </summary>
		public void Dispose()
		{
			Registry.LocalMachine.DeleteSubKeyTree(@"Software\QuariTo", false);
			Directory.Delete(Root, true);
		}
	}
}
