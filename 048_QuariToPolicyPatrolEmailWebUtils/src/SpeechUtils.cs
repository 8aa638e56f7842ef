/*
 * Uses SAPI text-to-speech to speak a phrase, then a second text one character at a time, into an
 * in-memory SAPI stream. The raw bytes are copied into a MemoryStream, after a fixed header and a
 * four-byte length. Any exception is caught, its message goes to ErrorMessage, and the method
 * returns false.
 */
using System;
using SpeechLib;
using System.IO;


namespace QuariTo.PolicyPatrol.Email.Web.Utils
{
	public class SpeechUtils
	{
		private static byte[] vawHeader = new byte[]{0x52,0x49,0x46,0x46,0xC2,0xC5,0x01,0x00,0x57,0x41,0x56,0x45,0x66,
													  0x6D,0x74,0x20,0x12,0x00,0x00,0x00,0x01,0x00,0x01,0x00,0x22,0x56,0x00,0x00,0x44,
													  0xAC,0x00,0x00,0x02,0x00,0x10,0x00,0x00,0x00,0x64,0x61,0x74,0x61};
		public static bool SpellSpeak(string SpeakText, string SpellText, out MemoryStream vawStream, out string ErrorMessage)
		{
			vawStream=null;
			ErrorMessage="";
			try 
			{
				SpVoiceClass spVoice = new SpVoiceClass();
				SpeechVoiceSpeakFlags spFlags = SpeechVoiceSpeakFlags.SVSFlagsAsync;
				ulong allEvents = 9663676676ul;

				spVoice.SetInterest(allEvents, allEvents);
				ISpeechObjectTokens voices = spVoice.GetVoices("","");

				// Selects the voice token at index 1 of the installed voices.
				spVoice.SetVoice((ISpObjectToken)voices.Item(1));
				SpMemoryStream vawOutputStream = new SpMemoryStreamClass();

				spVoice.AudioOutputStream = vawOutputStream;
				// Speaking is asynchronous, so each Speak is followed by WaitUntilDone
				// (milliseconds) before the buffered audio is read.
				spVoice.Speak(SpeakText, spFlags);
				spVoice.WaitUntilDone(60000);
				// Each character is spoken separately, with up to one second of waiting per
				// character, so the text is spelled out rather than read as a word.
				foreach(char c in SpellText)
				{
					spVoice.Speak(c.ToString(), spFlags);
					spVoice.WaitUntilDone(1000);
				}
				spVoice.WaitUntilDone(60000);
				vawOutputStream.Seek(0, SpeechStreamSeekPositionType.SSSPTRelativeToStart);
				byte[] data = (byte[])vawOutputStream.GetData();
				spVoice = null;

				vawStream = new MemoryStream();
				vawStream.Write(vawHeader, 0, vawHeader.Length);
				// The audio length is written as four bytes in the platform's byte order, directly
				// after the fixed header.
				vawStream.Write(BitConverter.GetBytes(data.Length), 0, 4);
				vawStream.Write(data, 0, data.Length);
				// Rewinding lets the caller read the stream from the start.
				vawStream.Position=0;
				return true;
			} 
			catch (Exception ex) 
			{
				ErrorMessage=ex.Message;
			}
			return false;
		}
	}
}
