/*
 * Loads the stored messages into a list of ReadableContext items, newest first. The list loads on
 * initialization and again on each Messages sync update that arrives while the page is shown.
 * Every reload rebuilds all items, each with its own open command, and recomputes the empty flag.
 */
using Lip.Player.Contexts;
using static Lip.Player.Model.Repositories;
using Lip.Player.Synchronization;
using Lip.Player.Util;
using Lip.Player.Views.Pages;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ReadableContext = Lip.Player.Views.Pages.Root.RootFeedsPage.ReadableContext;

namespace Lip.Player.Views.Modals
{
	/// <summary>
	/// The stored messages, newest first. Opening one shows its text and marks it read
	/// (UploadReadMessagesSyncTask reports the read later).
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MessagesPage
	{
		private Context context = new Context();
		protected override BaseBindingContext BaseContext => context;
		protected override bool ApplySkin => true;
		protected override SyncPath[] observeSyncPaths => new[] {
			SyncPaths.Messages,
		};

		public class Context : BaseBindingContext
		{
			private List<ReadableContext> messages = null; public List<ReadableContext> Messages { get => messages; set => Set(ref messages, value, nameof(Messages)); }
			private bool isEmpty = false; public bool IsEmpty { get => isEmpty; set => Set(ref isEmpty, value, nameof(IsEmpty)); }
		}

		public MessagesPage()
		{
			InitializeComponent();

			initilizeStatusBar();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Subscribed on appearing and unsubscribed on disappearing, so sync updates only
			// reload the list while the page is shown; the two calls must stay paired.
			SyncUtil.SubscribeUpdate(SyncPaths.Messages, this, async () => await update());
		}
		protected override void OnDisappearing()
		{
			SyncUtil.UnsubscribeUpdate(SyncPaths.Messages, this);
			base.OnDisappearing();
		}

		protected override async void onInitilize()
		{
			base.onInitilize();
			await update();
		}

		private async Task update()
		{
			// OrderByDescending is stable, so messages with the same Date keep the order the store
			// returns them in.
			var messages = (await Messages.GetValuesAsync()).OrderByDescending(m => m.Date).ToList();
			context.Messages = messages.Select(m =>
			{
				var item = new ReadableContext() { ID = m.MessageID, Title = m.Title, Text = m.Text, Date = m.Date.FormatYmd422(""), Unread = m.Unread };
				// The first opening also refreshes the messages badge.
				item.OpenCommand = navExec.Create(() => item.Toggle(async () =>
				{
					// Marks the message read by its ID, then refreshes the popup's message data.
					await SetMessageAsRead(item.ID);
					await PopupContext.Instance.UpdateMessages();
				}));
				return item;
			}).ToList();
			// Recomputed on every reload, so a store that becomes empty shows the empty state
			// again.
			context.IsEmpty = context.Messages.Count == 0;
		}
	}
}
