using Lip.Player.Model;
using static Lip.Player.Model.Repositories;
using Lip.Player.Synchronization;
using Lip.Player.Util;
using Lip.Player.Views.Components;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Pages.Root
{
	/// <summary>
	/// The events tab: the channels as GetChannels orders them (common channels first) and the
	/// events of the current channel, newest first. Choosing a channel makes it current, which
	/// also switches the skin.
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RootEventsPage
	{
		private Context context = new Context();
		protected override BaseBindingContext BaseContext => context;
		protected override bool ApplySkin => true;
		protected override SyncPath[] observeSyncPaths => new[] {
			SyncPaths.Events,
		};
		protected override bool canDisplayPopupNotification => true;

		public class ChannelContext : BaseBindingContext
		{
			public ChannelData Channel { get; set; }
			public string Name => Channel?.Name;
			private bool isCurrent = false; public bool IsCurrent { get => isCurrent; set => Set(ref isCurrent, value, nameof(IsCurrent)); }
		}

		public class EventContext : BaseBindingContext
		{
			public EventData Event { get; set; }
			public string Thumbnail => Event?.ThumbnailImage;
			public string Name => Event?.Name;
			public string Date => Event?.EventStart.FormatYmd422("");
		}

		public class Context : BaseBindingContext
		{
			private List<ChannelContext> channels = null; public List<ChannelContext> Channels { get => channels; set => Set(ref channels, value, nameof(Channels)); }
			private List<EventContext> events = null; public List<EventContext> Events { get => events; set => Set(ref events, value, nameof(Events)); }
			private bool isEmpty = false; public bool IsEmpty { get => isEmpty; set => Set(ref isEmpty, value, nameof(IsEmpty)); }
		}

		public RootEventsPage()
		{
			InitializeComponent();

			initilizeStatusBar();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Channels change with EventsSyncTask and CommonChannelsSyncTask; events change one
			// path each, so the list is read again whenever the events sync has run.
			SyncUtil.SubscribeUpdate(SyncPaths.Channels, this, async () => await update());
			SyncUtil.SubscribeUpdate(SyncPaths.CommonChannels, this, async () => await update());
			SyncUtil.SubscribeStatus(SyncPaths.Events, this, async s => { if (s.Status == SyncStatus.None) await update(); });
		}
		protected override void OnDisappearing()
		{
			SyncUtil.UnsubscribeUpdate(SyncPaths.Channels, this);
			SyncUtil.UnsubscribeUpdate(SyncPaths.CommonChannels, this);
			// Also drops the base page's status subscription of the same path, which the base
			// would drop next anyway.
			SyncUtil.UnsubscribeStatus(SyncPaths.Events, this);
			base.OnDisappearing();
		}

		protected override async void onInitilize()
		{
			base.onInitilize();
			await update();
		}

		private async Task update()
		{
			var channels = await GetChannels();
			// Without a stored current channel (or when it is gone) the first channel is shown.
			var current = channels.FirstOrDefault(c => c.ChannelId == Setting.Value?.CurrentChannel) ?? channels.FirstOrDefault();
			var events = current == null ? new List<EventData>() : (await GetEventsAsync(current.ChannelId)).OrderByDescending(e => e.EventStart).ToList();

			context.Channels = channels.Select(c => new ChannelContext() { Channel = c, IsCurrent = c == current }).ToList();
			context.Events = events.Select(e => new EventContext() { Event = e }).ToList();
			context.IsEmpty = context.Events.Count == 0;
		}

		private async void onChannelSelected(object sender, EventArgs e)
		{
			await withContentContext<ChannelContext>(sender, async (ctx) =>
			{
				await navExec.ExecuteAsync(async () =>
				{
					await SwitchChannel(ctx.Channel.ChannelId, ctx.Channel.Skin);
					await update();
				});
			});
		}

		private async void onEventSelected(object sender, EventArgs e)
		{
			await withContentContext<EventContext>(sender, async (ctx) =>
			{
				await navExec.PushAsync(() => new EventDetailPage(ctx.Event));
			});
		}

		private async void onTabSelected(object sender, TabSelectedEventArgs e)
		{
			await navExec.ExecuteAsync(async () =>
			{
				// Reselecting this tab reloads; other tabs replace this page.
				if (e.SelectedTab == TabType.Events)
				{
					await update();
				}
				else await Navigation.Replace(RootPageUtil.GeneratePage(e.SelectedTab), false);
			});
		}
	}
}
