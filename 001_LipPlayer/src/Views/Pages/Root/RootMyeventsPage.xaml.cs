using Lip.Player.Model;
using static Lip.Player.Model.Repositories;
using Lip.Player.Synchronization;
using Lip.Player.Synchronization.Tasks;
using Lip.Player.Util;
using Lip.Player.Views.Components;
using Lip.Player.Views.Modals;
using Lip.Player.Views.Modals.Channels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EventContext = Lip.Player.Views.Pages.Root.RootEventsPage.EventContext;

namespace Lip.Player.Views.Pages.Root
{
	/// <summary>
	/// The my page tab: the user's channels (GetMychannels) and events (MyEvents that are not
	/// hidden), with their edit and add-channel modals. Logged out, it offers login instead.
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RootMyeventsPage
	{
		private Context context = new Context();
		protected override BaseBindingContext BaseContext => context;
		protected override bool ApplySkin => true;
		protected override SyncPath[] observeSyncPaths => new[] {
			SyncPaths.MyEvents,
			SyncPaths.MyChannels,
		};
		protected override bool canDisplayPopupNotification => true;

		public class ChannelContext : BaseBindingContext
		{
			public ChannelData Channel { get; set; }
			public string Name => Channel?.Name;
		}

		public class Context : BaseBindingContext
		{
			public ICommand LoginCommand { get; set; }
			public ICommand EditCommand { get; set; }
			public ICommand AddChannelCommand { get; set; }
			private bool isLoggedIn = false; public bool IsLoggedIn { get => isLoggedIn; set { if (isLoggedIn == value) return; isLoggedIn = value; OnPropertyChanged(nameof(IsLoggedOut)); OnPropertyChanged(nameof(IsLoggedIn)); } }
			public bool IsLoggedOut => !IsLoggedIn;
			private List<ChannelContext> channels = null; public List<ChannelContext> Channels { get => channels; set => Set(ref channels, value, nameof(Channels)); }
			private List<EventContext> events = null; public List<EventContext> Events { get => events; set => Set(ref events, value, nameof(Events)); }
		}

		public RootMyeventsPage()
		{
			context.LoginCommand = navExec.Create(async () =>
			{
				await RootPageUtil.RecommendLogin(Navigation);
				await update();
				requestSync();
			});
			// The edit modal changes the stored lists, so they are read again after. The search
			// modal's channel web page adds to the list on the server, so the list and its channels
			// are fetched at once.
			context.EditCommand = navExec.CreateModal(() => new MypageEditNavigationPage(), r => reload());
			context.AddChannelCommand = navExec.CreateModal(() => new AddChannelNavigationPage(), r =>
			{
				reload();
				SynchronizationTaskUtil.Enqueue(new MyChannelsSyncTask() { SyncSpan = TimeSpan.Zero }, QueuePriority.High);
				SynchronizationTaskUtil.Enqueue(EventsSyncTask.Create(TimeSpan.Zero), QueuePriority.High);
			});

			InitializeComponent();

			initilizeStatusBar();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			SyncUtil.SubscribeUpdate(SyncPaths.MyEvents, this, reload);
			SyncUtil.SubscribeUpdate(SyncPaths.MyChannels, this, reload);
			SyncUtil.SubscribeUpdate(SyncPaths.Channels, this, reload);
		}
		protected override void OnDisappearing()
		{
			SyncUtil.UnsubscribeUpdate(SyncPaths.MyEvents, this);
			SyncUtil.UnsubscribeUpdate(SyncPaths.MyChannels, this);
			SyncUtil.UnsubscribeUpdate(SyncPaths.Channels, this);
			base.OnDisappearing();
		}

		protected override async void onInitilize()
		{
			base.onInitilize();
			await update();
			requestSync();
		}

		/// <summary>
		/// Stored lists are shown first; the sync tasks fetch newer ones (only while logged in and
		/// once their spans have passed) and their updates reload the page.
		/// </summary>
		private void requestSync()
		{
			SynchronizationTaskUtil.Enqueue(MyChannelsSyncTask.Create(), QueuePriority.High);
			SynchronizationTaskUtil.Enqueue(MyEventsSyncTask.Create(), QueuePriority.High);
		}

		private async void reload()
		{
			await update();
		}

		private async Task update()
		{
			context.IsLoggedIn = IsLoggedIn;
			if (!IsLoggedIn)
			{
				context.Channels = new List<ChannelContext>();
				context.Events = new List<EventContext>();
				return;
			}

			// Both queries expect a stored list, and yield null for a channel or event that is
			// not stored; those are left out.
			var channels = await MyChannelOrder.GetAsync() == null ? new List<ChannelData>() : await GetMychannels();
			var events = await MyEvents.GetAsync() == null ? new List<EventData>() : await GetMyevents(me => !me.Hide);

			context.Channels = channels.Where(c => c != null).Select(c => new ChannelContext() { Channel = c }).ToList();
			context.Events = events.Where(ev => ev != null).Select(ev => new EventContext() { Event = ev }).ToList();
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
				if (e.SelectedTab == TabType.Mypage)
				{
					await update();
				}
				else await Navigation.Replace(RootPageUtil.GeneratePage(e.SelectedTab), false);
			});
		}
	}
}
