using Lip.Player.Contexts;
using Lip.Player.Model;
using static Lip.Player.Model.Repositories;
using Lip.Player.Synchronization;
using Lip.Player.Util;
using Lip.Player.Views.Components;
using Lip.Player.Views.Modals;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Pages.Root
{
	/// <summary>
	/// The news tab: the stored feeds, newest first. Opening one shows its text, marks it read
	/// (UploadReadFeedsSyncTask reports the read later) and shows its images where it has any.
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RootFeedsPage
	{
		private Context context = new Context();
		protected override BaseBindingContext BaseContext => context;
		protected override bool ApplySkin => true;
		protected override SyncPath[] observeSyncPaths => new[] {
			SyncPaths.Feeds,
		};
		protected override bool canDisplayPopupNotification => true;

		/// <summary>
		/// A row that opens to show its text and carries an unread mark; the messages list uses
		/// it too.
		/// </summary>
		public class ReadableContext : BaseBindingContext
		{
			public long ID { get; set; }
			public string Title { get; set; }
			public string Text { get; set; }
			public string Date { get; set; }
			public bool HasImages { get; set; }
			public ICommand OpenCommand { get; set; }
			private bool isOpen = false; public bool IsOpen { get => isOpen; set => Set(ref isOpen, value, nameof(IsOpen)); }
			private bool unread = false; public bool Unread { get => unread; set => Set(ref unread, value, nameof(Unread)); }

			/// <summary>
			/// Toggles the text; the first opening marks the item read.
			/// </summary>
			public async Task Toggle(Func<Task> markRead)
			{
				IsOpen = !IsOpen;
				if (Unread)
				{
					await markRead();
					Unread = false;
				}
			}
		}

		public class Context : BaseBindingContext
		{
			private List<ReadableContext> feeds = null; public List<ReadableContext> Feeds { get => feeds; set => Set(ref feeds, value, nameof(Feeds)); }
			private bool isEmpty = false; public bool IsEmpty { get => isEmpty; set => Set(ref isEmpty, value, nameof(IsEmpty)); }
		}

		public RootFeedsPage()
		{
			InitializeComponent();

			initilizeStatusBar();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			SyncUtil.SubscribeUpdate(SyncPaths.Feeds, this, async () => await update());
		}
		protected override void OnDisappearing()
		{
			SyncUtil.UnsubscribeUpdate(SyncPaths.Feeds, this);
			base.OnDisappearing();
		}

		protected override async void onInitilize()
		{
			base.onInitilize();
			await update();
		}

		private async Task update()
		{
			var feeds = (await Feeds.GetValuesAsync()).OrderByDescending(f => f.ReleaseDate).ToList();
			context.Feeds = feeds.Select(f =>
			{
				var feed = f.Context;
				var item = new ReadableContext() { ID = feed.FeedID, Title = feed.Title, Text = feed.Text, Date = feed.Date, HasImages = feed.Visual.Count > 0, IsOpen = feed.IsOpen, Unread = feed.Unread };
				item.OpenCommand = navExec.Create(() => open(item));
				return item;
			}).ToList();
			context.IsEmpty = context.Feeds.Count == 0;
		}

		/// <summary>
		/// The first opening also refreshes the news badge; opening a feed with images shows
		/// them.
		/// </summary>
		private async Task open(ReadableContext item)
		{
			await item.Toggle(async () =>
			{
				await SetFeedAsRead(item.ID.ToString());
				await PopupContext.Instance.UpdateFeeds();
			});
			if (item.IsOpen && item.HasImages)
			{
				await Navigation.PushModalAsync(new FeedImageNavigationPage(item.ID));
			}
		}

		private async void onTabSelected(object sender, TabSelectedEventArgs e)
		{
			await navExec.ExecuteAsync(async () =>
			{
				if (e.SelectedTab == TabType.Feeds)
				{
					await update();
				}
				else await Navigation.Replace(RootPageUtil.GeneratePage(e.SelectedTab), false);
			});
		}
	}
}
