// Stands in for the Java movie library's com.sony.lip.android.movie.MoviePlayer (the class the
// 003 binding's MoviePlayerCallback belongs to). It decodes nothing: it reads the HLS playlist
// for the movie's length and picture size, keeps a playback clock, and reports to its callback as
// a player does (state 1 idle, 2 buffering, 3 ready, 4 ended; seeks; errors). Callbacks arrive on
// the main thread when Xamarin.Forms runs, as the Java player posts them to the main looper.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Com.Sony.Lip.Android.Movie
{
	[Register ("com/sony/lip/android/movie/MoviePlayer", DoNotGenerateAcw = true)]
	public class MoviePlayer : Java.Lang.Object
	{
		const int StateIdle = 1;
		const int StateBuffering = 2;
		const int StateReady = 3;
		const int StateEnded = 4;

		static readonly HttpClient http = new HttpClient ();

		readonly IMoviePlayerCallback callback;
		readonly object gate = new object ();
		readonly Stopwatch clock = new Stopwatch ();
		int state = StateIdle;
		int generation;
		double startPosition;
		bool playWhenReady;
		Timer endTimer;

		public MoviePlayer (Context context, IMoviePlayerCallback callback)
		{
			this.callback = callback;
		}

		public TextureView TextureView { get; private set; }

		public Surface Surface { get; private set; }

		public double Volume { get; set; } = 1.0;

		/// <summary>Length in seconds; 0 until the movie is prepared.</summary>
		public double Duration { get; private set; }

		public int VideoWidth { get; private set; }

		public int VideoHeight { get; private set; }

		public bool PlayWhenReady {
			get => playWhenReady;
			set {
				lock (gate) {
					if (playWhenReady == value)
						return;
					startPosition = Position ();
					playWhenReady = value;
					Schedule ();
				}
				Report (generation, StateUnchanged);
			}
		}

		/// <summary>Seconds played.</summary>
		public double CurrentPosition {
			get {
				lock (gate)
					return Position ();
			}
		}

		const int StateUnchanged = 0;

		public void SetTextureView (TextureView textureView)
		{
			TextureView = textureView;
		}

		public void SetSurface (Surface surface)
		{
			Surface = surface;
		}

		/// <summary>Loads the HLS movie at url; ready (or an error) follows.</summary>
		public void PrepareWithHsl (string url)
		{
			int current;
			lock (gate) {
				current = ++generation;
				Stop ();
				startPosition = 0;
				Duration = 0;
				state = StateBuffering;
			}
			Report (current, StateBuffering);
			Task.Run (async () => {
				try {
					var (duration, width, height) = await ReadPlaylist (new Uri (url, UriKind.RelativeOrAbsolute));
					lock (gate) {
						if (current != generation)
							return;
						Duration = duration;
						VideoWidth = width;
						VideoHeight = height;
						state = StateReady;
						Schedule ();
					}
					Report (current, StateReady);
				} catch (Exception e) {
					lock (gate) {
						if (current != generation)
							return;
						state = StateIdle;
					}
					Post (current, () => callback.OnPlayerError (new Java.Lang.Exception ("Cannot load " + url + ": " + e.Message)));
				}
			});
		}

		public void SeekTo (double position)
		{
			int current;
			lock (gate) {
				current = generation;
				startPosition = Math.Max (0, Math.Min (position, Duration));
				if (clock.IsRunning)
					clock.Restart ();
				if (state == StateEnded && startPosition < Duration)
					state = StateReady;
				Schedule ();
			}
			Post (current, () => callback.OnSeekProcessed ());
		}

		public void Release ()
		{
			lock (gate) {
				generation++;
				Stop ();
				state = StateIdle;
			}
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing)
				Release ();
			base.Dispose (disposing);
		}

		double Position ()
		{
			var position = startPosition + (clock.IsRunning ? clock.Elapsed.TotalSeconds : 0);
			return Math.Min (position, Duration);
		}

		/// <summary>Runs the clock while ready and playing, and arranges the end of the movie.</summary>
		void Schedule ()
		{
			endTimer?.Dispose ();
			endTimer = null;
			clock.Reset ();
			if (state != StateReady || !playWhenReady)
				return;
			clock.Start ();
			int current = generation;
			var left = TimeSpan.FromSeconds (Math.Max (0, Duration - startPosition));
			endTimer = new Timer (_ => {
				lock (gate) {
					if (current != generation || state != StateReady)
						return;
					startPosition = Duration;
					clock.Reset ();
					state = StateEnded;
				}
				Report (current, StateEnded);
			}, null, left, Timeout.InfiniteTimeSpan);
		}

		void Stop ()
		{
			endTimer?.Dispose ();
			endTimer = null;
			clock.Reset ();
		}

		void Report (int current, int newState)
		{
			Post (current, () => {
				int reported;
				bool play;
				lock (gate) {
					reported = newState == StateUnchanged ? state : newState;
					play = playWhenReady;
				}
				callback.OnPlayerStateChanged (play, reported);
			});
		}

		/// <summary>Delivers a callback unless the player was released or re-prepared since.</summary>
		void Post (int current, Action action)
		{
			Action guarded = () => {
				lock (gate)
					if (current != generation)
						return;
				action ();
			};
			if (Xamarin.Forms.Device.PlatformServices != null)
				Xamarin.Forms.Device.BeginInvokeOnMainThread (guarded);
			else
				guarded ();
		}

		/// <summary>
		/// Length (sum of the segment durations) and picture size (first variant of a master
		/// playlist) of an HLS movie.
		/// </summary>
		static async Task<(double Duration, int Width, int Height)> ReadPlaylist (Uri uri)
		{
			var lines = await ReadLines (uri);
			if (!lines.Any (l => l.StartsWith ("#EXTM3U", StringComparison.Ordinal)))
				throw new InvalidDataException ("not an HLS playlist");

			var variant = Array.FindIndex (lines, l => l.StartsWith ("#EXT-X-STREAM-INF:", StringComparison.Ordinal));
			if (variant >= 0) {
				int width = 0, height = 0;
				var resolution = lines [variant].Split (',').FirstOrDefault (a => a.Contains ("RESOLUTION="));
				if (resolution != null) {
					var size = resolution.Substring (resolution.IndexOf ('=') + 1).Split ('x');
					int.TryParse (size [0], out width);
					if (size.Length > 1)
						int.TryParse (size [1], out height);
				}
				var media = lines.Skip (variant + 1).First (l => l.Length > 0 && !l.StartsWith ("#", StringComparison.Ordinal));
				var (duration, _, _) = await ReadPlaylist (uri.IsAbsoluteUri ? new Uri (uri, media) : new Uri (Path.Combine (Path.GetDirectoryName (uri.OriginalString), media), UriKind.RelativeOrAbsolute));
				return (duration, width, height);
			}

			double total = 0;
			foreach (var line in lines.Where (l => l.StartsWith ("#EXTINF:", StringComparison.Ordinal)))
				total += double.Parse (line.Substring ("#EXTINF:".Length).Split (',') [0], CultureInfo.InvariantCulture);
			return (total, 0, 0);
		}

		static async Task<string[]> ReadLines (Uri uri)
		{
			string text;
			if (uri.IsAbsoluteUri && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
				text = await http.GetStringAsync (uri);
			else
				text = await File.ReadAllTextAsync (uri.IsAbsoluteUri ? uri.LocalPath : uri.OriginalString);
			return text.Split ('\n').Select (l => l.Trim ()).ToArray ();
		}
	}
}
