// Stand-in for SpeechLib's SpVoice (SAPI 5 voice): text spoken by Debian's espeak-ng (22 kHz 16-bit
// mono PCM, the format SAPI voices speak in) into the voice's audio output stream. Asynchronous
// speech is queued in order, as SAPI queues it, and WaitUntilDone waits for the queue.
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace SpeechLib
{
	public enum SpeechVoiceSpeakFlags
	{
		SVSFDefault = 0,
		SVSFlagsAsync = 1
	}

	/// <summary>A voice token: one espeak-ng voice, named by its voice file.</summary>
	public interface ISpObjectToken
	{
		string Id { get; }
	}

	public interface ISpeechObjectTokens
	{
		int Count { get; }
		ISpObjectToken Item(int Index);
	}

	internal class SpObjectTokenClass : ISpObjectToken
	{
		private string g_id;

		public SpObjectTokenClass(string Id)
		{
			g_id = Id;
		}

		public string Id
		{
			get { return g_id; }
		}
	}

	internal class SpObjectTokensClass : ISpeechObjectTokens
	{
		private ArrayList g_tokens = new ArrayList();

		public void Add(ISpObjectToken Token)
		{
			g_tokens.Add(Token);
		}

		public int Count
		{
			get { return g_tokens.Count; }
		}

		public ISpObjectToken Item(int Index)
		{
			return (ISpObjectToken)g_tokens[Index];
		}
	}

	public class SpVoiceClass
	{
		#region Fields
		private const string g_program = "espeak-ng";
		private ulong g_eventInterest = 0, g_queuedInterest = 0;
		private ISpObjectToken g_voice = null;
		private ISpeechBaseStream g_output = null;
		// The speech queue: each Speak call runs after the ones before it.
		private Task g_queue = Task.FromResult(0);
		private int g_streamNumber = 0;
		#endregion

		public ISpeechBaseStream AudioOutputStream
		{
			get { return g_output; }
			set { g_output = value; }
		}

		/// <summary>The events the caller wants raised and queued (this voice raises none).</summary>
		public void SetInterest(ulong ullEventInterest, ulong ullQueuedInterest)
		{
			g_eventInterest = ullEventInterest;
			g_queuedInterest = ullQueuedInterest;
		}

		/// <summary>
		/// The voices of this machine, in espeak-ng's order of preference: its English voices (those
		/// an English system's SAPI offers), leaving out the MBROLA ones, which need a program Debian
		/// does not install with espeak-ng.
		/// </summary>
		public ISpeechObjectTokens GetVoices(string RequiredAttributes, string OptionalAttributes)
		{
			SpObjectTokensClass tokens = new SpObjectTokensClass();
			string[] lines = Run("--voices=en", "").Split('\n');

			// Columns: Pty Language Age/Gender VoiceName File [Other languages]; line 0 is the heading.
			for (int i = 1; i < lines.Length; i++)
			{
				string[] cols = lines[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (cols.Length >= 5 && !cols[4].StartsWith("mb/"))
					tokens.Add(new SpObjectTokenClass(cols[4]));
			}
			return tokens;
		}

		public void SetVoice(ISpObjectToken pToken)
		{
			g_voice = pToken;
		}

		/// <summary>Speaks Text into the audio output stream; with SVSFlagsAsync it is queued and Speak returns at once.</summary>
		public int Speak(string Text, SpeechVoiceSpeakFlags Flags)
		{
			string voice = (g_voice != null) ? g_voice.Id : "en";
			ISpeechBaseStream output = g_output;

			lock (this)
			{
				g_queue = g_queue.ContinueWith(delegate(Task previous)
				{
					previous.Wait();
					output.Write(Pcm(Run("-v " + voice + " --stdout", Text)));
				}, TaskContinuationOptions.ExecuteSynchronously);
				g_streamNumber++;
			}

			if ((Flags & SpeechVoiceSpeakFlags.SVSFlagsAsync) == 0)
				WaitUntilDone(-1);

			return g_streamNumber;
		}

		/// <summary>True when all queued speech is done within msTimeout (-1 waits for ever); a failed speech throws here.</summary>
		public bool WaitUntilDone(int msTimeout)
		{
			Task queue;
			lock (this)
				queue = g_queue;
			return queue.Wait(msTimeout);
		}

		#region espeak-ng
		/// <summary>Runs espeak-ng with Input on its standard input and returns its standard output (as Latin-1 text, byte for byte).</summary>
		private static string Run(string Arguments, string Input)
		{
			ProcessStartInfo info = new ProcessStartInfo(g_program, Arguments);
			info.UseShellExecute = false;
			info.RedirectStandardInput = true;
			info.RedirectStandardOutput = true;
			info.StandardOutputEncoding = System.Text.Encoding.GetEncoding(28591);

			using (Process process = Process.Start(info))
			{
				process.StandardInput.Write(Input);
				process.StandardInput.Close();
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				if (process.ExitCode != 0)
					throw new InvalidOperationException(g_program + " " + Arguments + " failed (" + process.ExitCode + ")");
				return output;
			}
		}

		/// <summary>
		/// The samples of espeak-ng's WAV output: everything after the "data" chunk's length (streamed
		/// output carries no true length). Empty text gives no output and no samples.
		/// </summary>
		private static byte[] Pcm(string Wav)
		{
			int data = Wav.IndexOf("data");
			if (data < 0)
				return new byte[0];
			return System.Text.Encoding.GetEncoding(28591).GetBytes(Wav.Substring(data + 8));
		}
		#endregion
	}
}
