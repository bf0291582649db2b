// Stands in for Xam.Plugin.SimpleAudioPlayer: a player with no speaker. Load takes the sound's bytes,
// Play records that the loaded sound was played.
using System.Collections.Generic;
using System.IO;

namespace Plugin.SimpleAudioPlayer
{
	public static class CrossSimpleAudioPlayer
	{
		public static SimpleAudioPlayerImplementation Current { get; } = new SimpleAudioPlayerImplementation();
	}

	public class SimpleAudioPlayerImplementation
	{
		byte[] loaded;
		readonly List<byte[]> played = new List<byte[]>();

		public bool Loop { get; set; }

		/// <summary>The sounds played so far, in order.</summary>
		public IReadOnlyList<byte[]> Played
		{
			get
			{
				lock (played)
					return played.ToArray();
			}
		}

		public bool Load(Stream audioStream)
		{
			if (audioStream == null)
				return false;
			using (var copy = new MemoryStream())
			{
				audioStream.CopyTo(copy);
				loaded = copy.ToArray();
			}
			return true;
		}

		public void Play()
		{
			if (loaded == null)
				return;
			lock (played)
				played.Add(loaded);
		}
	}
}
