// Stands in for Xamarin.Forms.Platform.Android's platform services (AndroidPlatformServices,
// AndroidDeviceInfo, ResourcesProvider, AndroidTicker): what Xamarin.Forms asks of a platform, answered
// without Android. The main thread is the MainThreadQueue; sizes are those of a 360x640 dp phone screen
// at 3x; text is measured at a fixed average glyph width, as there are no native views to measure.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	sealed class HeadlessPlatformServices : IPlatformServices
	{
		static readonly HttpClient http = new HttpClient();
		readonly MainThreadQueue queue;

		public HeadlessPlatformServices(MainThreadQueue queue)
		{
			this.queue = queue;
		}

		public bool IsInvokeRequired => !queue.IsMainThread;

		public string RuntimePlatform => Device.Android;

		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		public void BeginInvokeOnMainThread(Action action) => queue.Enqueue(action);

		public void StartTimer(TimeSpan interval, Func<bool> callback) => queue.StartTimer(interval, callback);

		public Ticker CreateTicker() => new QueueTicker(queue);

		/// <summary>
		/// The loaded assemblies and, below every non-framework one, the assemblies it references, so
		/// DependencyService and the registrar find the app's [assembly: ...] attributes even before
		/// the code that uses them has run.
		/// </summary>
		public Assembly[] GetAssemblies()
		{
			var found = new Dictionary<string, Assembly>();
			var pending = new Stack<Assembly>(AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic));
			while (pending.Count > 0)
			{
				var assembly = pending.Pop();
				if (found.ContainsKey(assembly.FullName))
					continue;
				found.Add(assembly.FullName, assembly);
				if (isFramework(assembly.GetName().Name))
					continue;
				foreach (var reference in assembly.GetReferencedAssemblies())
				{
					if (isFramework(reference.Name) || found.ContainsKey(reference.FullName))
						continue;
					try { pending.Push(Assembly.Load(reference)); }
					catch (Exception) { }
				}
			}
			return found.Values.ToArray();
		}

		static bool isFramework(string name) =>
			name == "mscorlib" || name == "netstandard" || name.StartsWith("System", StringComparison.Ordinal) || name.StartsWith("Microsoft", StringComparison.Ordinal);

		public string GetHash(string input) => GetMD5Hash(input);

		public string GetMD5Hash(string input)
		{
			using (var md5 = MD5.Create())
				return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
		}

		/// <summary>The sizes Xamarin.Forms uses on Android, in dp.</summary>
		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size)
			{
				case NamedSize.Micro: return 10;
				case NamedSize.Small: return 14;
				case NamedSize.Medium: return 18;
				case NamedSize.Large: return 22;
				case NamedSize.Body: return 16;
				case NamedSize.Caption: return 12;
				case NamedSize.Header: return 96;
				case NamedSize.Title: return 24;
				case NamedSize.Subtitle: return 16;
				default:
					return typeof(Entry).IsAssignableFrom(targetElementType) || typeof(Editor).IsAssignableFrom(targetElementType) ? 18 : 14;
			}
		}

		public Color GetNamedColor(string name) => Color.Default;

		public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
		{
			var response = await http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
			if (!response.IsSuccessStatusCode)
				return null;
			return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
		}

		public IIsolatedStorageFile GetUserStoreForApplication() => new DirectoryStorage(Path.Combine(Path.GetTempPath(), "lip-forms-store"));

		public void OpenUriAction(Uri uri) => Forms.RecordOpenedUri(uri);

		public void QuitApplication() => Forms.RecordQuit();

		/// <summary>
		/// Labels, buttons and text inputs ask for their text's size at an average glyph width of
		/// 0.6 em and a line height of 1.2 em, wrapped to the width constraint; other views ask for
		/// nothing.
		/// </summary>
		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
		{
			string text;
			double fontSize;
			double padWidth = 0, padHeight = 0;
			switch (view)
			{
				case Label label:
					text = label.FormattedText?.ToString() ?? label.Text;
					fontSize = label.FontSize;
					break;
				case Button button:
					text = button.Text;
					fontSize = button.FontSize;
					padWidth = 32;
					padHeight = 24;
					break;
				case Entry entry:
					text = string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.Text;
					fontSize = entry.FontSize;
					padHeight = 24;
					break;
				case Editor editor:
					text = string.IsNullOrEmpty(editor.Text) ? editor.Placeholder : editor.Text;
					fontSize = editor.FontSize;
					padHeight = 24;
					break;
				default:
					return new SizeRequest(Size.Zero, Size.Zero);
			}
			if (fontSize <= 0)
				fontSize = 14;
			var textWidth = (text ?? "").Length * fontSize * 0.6;
			var available = Math.Max(1, widthConstraint - padWidth);
			var width = Math.Min(textWidth, available);
			var lines = Math.Max(1, Math.Ceiling(textWidth / available));
			var size = new Size(width + padWidth, lines * fontSize * 1.2 + padHeight);
			return new SizeRequest(size, new Size(Math.Min(size.Width, fontSize + padWidth), fontSize * 1.2 + padHeight));
		}
	}

	/// <summary>Drives Xamarin.Forms animations from a 16 ms timer on the main-thread queue.</summary>
	sealed class QueueTicker : Ticker
	{
		readonly MainThreadQueue queue;
		int generation;

		public QueueTicker(MainThreadQueue queue)
		{
			this.queue = queue;
		}

		protected override void EnableTimer()
		{
			var mine = ++generation;
			queue.StartTimer(TimeSpan.FromMilliseconds(16), () =>
			{
				if (mine != generation)
					return false;
				SendSignals(-1);
				return mine == generation;
			});
		}

		protected override void DisableTimer() => generation++;
	}

	sealed class HeadlessDeviceInfo : DeviceInfo
	{
		public HeadlessDeviceInfo()
		{
			CurrentOrientation = DeviceOrientation.Portrait;
		}

		public override Size PixelScreenSize => new Size(1080, 1920);

		public override Size ScaledScreenSize => new Size(360, 640);

		public override double ScalingFactor => 3;
	}

	/// <summary>The device styles (Device.Styles.*StyleKey) that Application resources fall back on.</summary>
	sealed class HeadlessResourcesProvider : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources()
		{
			return new ResourceDictionary
			{
				[Device.Styles.TitleStyleKey] = labelStyle(24),
				[Device.Styles.SubtitleStyleKey] = labelStyle(16),
				[Device.Styles.BodyStyleKey] = labelStyle(16),
				[Device.Styles.CaptionStyleKey] = labelStyle(12),
				[Device.Styles.ListItemTextStyleKey] = labelStyle(16),
				[Device.Styles.ListItemDetailTextStyleKey] = labelStyle(14),
			};
		}

		static Style labelStyle(double fontSize)
		{
			var style = new Style(typeof(Label));
			style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = fontSize });
			return style;
		}
	}

	/// <summary>The application's isolated store, kept in a directory.</summary>
	sealed class DirectoryStorage : IIsolatedStorageFile
	{
		readonly string root;

		public DirectoryStorage(string root)
		{
			this.root = root;
			Directory.CreateDirectory(root);
		}

		string full(string path) => Path.Combine(root, path);

		public Task CreateDirectoryAsync(string path)
		{
			Directory.CreateDirectory(full(path));
			return Task.CompletedTask;
		}

		public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(full(path)));

		public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(full(path)));

		public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(full(path))));

		public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) =>
			Task.FromResult<Stream>(new FileStream(full(path), mode, access));

		public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
			Task.FromResult<Stream>(new FileStream(full(path), mode, access, share));
	}
}
