// The CAPTCHA of the confirmation page: the picture JpegImage sends (007 CaptchaImage) and the
// spelled-out audio speak.aspx sends (048 SpeechUtils through the SpeechLib stand-in, espeak-ng).
using System;
using System.Drawing;
using System.IO;
using QuariTo.PolicyPatrol.Email.Web;
using QuariTo.PolicyPatrol.Email.Web.Utils;
using Xunit;

namespace Web.Tests
{
	public class CaptchaTests
	{
		/// <summary>Pixels mostly of the given colour (word blue, spots red), out of the whole picture.</summary>
		private static int CountPixels(Bitmap image, Func<Color, bool> test)
		{
			int count = 0;
			for (int x = 0; x < image.Width; x++)
				for (int y = 0; y < image.Height; y++)
					if (test(image.GetPixel(x, y)))
						count++;
			return count;
		}

		private static bool Blue(Color c) { return c.B > 160 && c.R < 90 && c.G < 90; }
		private static bool Red(Color c) { return c.R > 160 && c.G < 90 && c.B < 90; }

		[Fact]
		public void CaptchaImage_DrawsTheWordInTheTextColourWithSpotsOnTheBackground()
		{
			using (CaptchaImage ci = new CaptchaImage("XW3K2G", 250, 125, "Verdana", Color.Blue, Color.White, Color.Red))
			{
				Assert.Equal(new Size(250, 125), ci.Image.Size);
				int word = CountPixels(ci.Image, Blue);
				// The word covers a good part of the picture, but not all of it.
				Assert.InRange(word, 250 * 125 / 30, 250 * 125 / 2);
				Assert.True(CountPixels(ci.Image, Red) > 100);
				Assert.True(CountPixels(ci.Image, c => c.R > 200 && c.G > 200 && c.B > 200) > 250 * 125 / 3);
			}

			// No word, no text colour: the blue above is the word itself.
			using (CaptchaImage ci = new CaptchaImage("", 250, 125, "Verdana", Color.Blue, Color.White, Color.Red))
				Assert.Equal(0, CountPixels(ci.Image, Blue));
		}

		[Fact]
		public void CaptchaImage_LongWordIsShrunkToFitThePicture()
		{
			// A word too wide for the first font size must still lie inside the picture: no text
			// colour in the outer columns.
			using (CaptchaImage ci = new CaptchaImage("WWWWWWWWWWWW", 250, 125, "Verdana", Color.Blue, Color.White, Color.Red))
			{
				Assert.True(CountPixels(ci.Image, Blue) > 250 * 125 / 40);
				for (int y = 0; y < 125; y++)
				{
					Assert.False(Blue(ci.Image.GetPixel(0, y)));
					Assert.False(Blue(ci.Image.GetPixel(249, y)));
				}
			}
		}

		[Fact]
		public void SpellSpeak_GivesAWaveOfTheSpelledWord()
		{
			MemoryStream wav;
			string error;
			Assert.True(SpeechUtils.SpellSpeak("", "AB", out wav, out error), error);
			byte[] two = wav.ToArray();

			// RIFF/WAVE, PCM mono 22050 Hz 16-bit, then the length of the audio that follows it.
			Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(two, 0, 4));
			Assert.Equal("WAVE", System.Text.Encoding.ASCII.GetString(two, 8, 4));
			Assert.Equal(22050, BitConverter.ToInt32(two, 24));
			Assert.Equal("data", System.Text.Encoding.ASCII.GetString(two, 38, 4));
			Assert.Equal(two.Length - 46, BitConverter.ToInt32(two, 42));
			Assert.True(two.Length - 46 > 22050, "less than half a second of audio for two letters");

			// Each letter is spoken on its own, so six letters last longer than two.
			Assert.True(SpeechUtils.SpellSpeak("", "AB7KQZ", out wav, out error), error);
			Assert.True(wav.Length > two.Length + 22050);
		}

		[Fact]
		public void SpellSpeak_FailsWithTheError_WhenNoSpeechEngineRuns()
		{
			string path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", Path.GetTempPath());
			try
			{
				MemoryStream wav;
				string error;
				Assert.False(SpeechUtils.SpellSpeak("", "AB", out wav, out error));
				Assert.Null(wav);
				Assert.NotEqual("", error);
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
			}
		}
	}
}
