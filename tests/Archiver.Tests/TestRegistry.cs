// The registry (Mono keeps it in files) and temp folders of the archiver tests: one registry for the
// test process, set before anything reads it, removed after the last test.
using System;
using System.IO;
using Xunit;

namespace Archiver.Tests
{
	[CollectionDefinition("Archiver")]
	public class ArchiverCollection : ICollectionFixture<TestRegistry>
	{
	}

	public class TestRegistry : IDisposable
	{
		private readonly string g_root = Path.Combine(Path.GetTempPath(), "pp-archiver-" + Guid.NewGuid().ToString("N"));

		public TestRegistry()
		{
			Directory.CreateDirectory(g_root);
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(g_root, "registry"));
		}

		public void Dispose()
		{
			Directory.Delete(g_root, true);
		}

		/// <summary>A new empty folder under the test root.</summary>
		public string NewFolder()
		{
			string dir = Path.Combine(g_root, Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}
	}
}
