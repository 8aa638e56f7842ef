// Stand-in for SpeechLib's SpMemoryStream (SAPI 5 audio stream in memory): the audio a voice speaks
// into it, handed back whole by GetData.
using System;
using System.IO;

namespace SpeechLib
{
	public enum SpeechStreamSeekPositionType
	{
		SSSPTRelativeToStart = 0
	}

	public interface ISpeechBaseStream
	{
		int Write(object Buffer);
		object Seek(object Position, SpeechStreamSeekPositionType Origin);
	}

	public interface SpMemoryStream : ISpeechBaseStream
	{
		object GetData();
	}

	public class SpMemoryStreamClass : SpMemoryStream
	{
		private MemoryStream g_stream = new MemoryStream();

		public int Write(object Buffer)
		{
			byte[] data = (byte[])Buffer;
			lock (g_stream)
				g_stream.Write(data, 0, data.Length);
			return data.Length;
		}

		public object Seek(object Position, SpeechStreamSeekPositionType Origin)
		{
			lock (g_stream)
				g_stream.Position = Convert.ToInt64(Position);
			return g_stream.Position;
		}

		/// <summary>All the audio written so far, whatever the position.</summary>
		public object GetData()
		{
			lock (g_stream)
				return g_stream.ToArray();
		}
	}
}
