using Lip.Player.api;
using Lip.Player.Contexts;
using Lip.Player.Model;
using static Lip.Player.Model.Repositories;
using Lip.Player.Services;
using Lip.Player.Synchronization;
using Lip.Player.Synchronization.Tasks;
using Lip.Player.Util;
using Lip.Player.Views.Components;
using Lip.Player.Views.Dialogs;
using Lip.Player.Views.Modals;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Pages
{
	/// <summary>
	/// One event: its header and a row per content, in the contents' order. The rows come from
	/// the stored contents and follow ContentsSyncTask, the check-in histories and the downloads.
	/// A row's action icon does what its ContentStatus offers: download, cancel, details, purchase,
	/// serial registration or check-in.
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EventDetailPage
	{
		private Context context = new Context();
		protected override BaseBindingContext BaseContext => context;
		protected override bool ApplySkin => true;
		protected override SyncPath[] observeSyncPaths => new[] {
			SyncPaths.Event(eventID),
		};

		private readonly long eventID;

		public class Context : BaseBindingContext
		{
			/// <summary>
			/// Every header text derives from Event, so all of them are raised with it.
			/// </summary>
			private EventData e = null; public EventData Event { get => e; set { if (object.Equals(e, value)) return; e = value; OnPropertyChanged(nameof(Name)); OnPropertyChanged(nameof(Image)); OnPropertyChanged(nameof(Date)); OnPropertyChanged(nameof(Venues)); OnPropertyChanged(nameof(Performers)); OnPropertyChanged(nameof(Description)); OnPropertyChanged(nameof(Event)); } }

			public string Name => Event?.Name;
			public string Image => Event?.Image;
			public string Date => Event?.EventStart.FormatYmd422("");
			public string Venues => string.Join(" ", Event?.Venues ?? new List<string>());
			public string Performers => string.Join(" ", (Event?.Performers ?? new List<EventData.PerformerData>()).Select(p => p.Name));
			public string Description => Event?.Description;

			private List<EventDetailContentCell.Context> contents = null; public List<EventDetailContentCell.Context> Contents { get => contents; set => Set(ref contents, value, nameof(Contents)); }
			private bool isEmpty = false; public bool IsEmpty { get => isEmpty; set => Set(ref isEmpty, value, nameof(IsEmpty)); }
		}

		public EventDetailPage(EventData eventData)
		{
			eventID = eventData.EventID;
			context.Event = eventData;

			InitializeComponent();

			initilizeStatusBar();

			// Each cell announces the context it is given; the page wires the taps of its own rows.
			MessagingCenter.Subscribe<EventDetailContentCell, object>(this, "OnBindingContextChanged", onCellBindingContextChanged);
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			SyncUtil.SubscribeUpdate(SyncPaths.Event(eventID), this, async () => await update());
			SyncUtil.SubscribeUpdate(SyncPaths.CheckinHistories, this, async () => await update());
			SyncUtil.SubscribeUpdate(SyncPaths.Downloads, this, updateDownloads);
		}
		protected override void OnDisappearing()
		{
			SyncUtil.UnsubscribeUpdate(SyncPaths.Event(eventID), this);
			SyncUtil.UnsubscribeUpdate(SyncPaths.CheckinHistories, this);
			SyncUtil.UnsubscribeUpdate(SyncPaths.Downloads, this);
			base.OnDisappearing();
		}

		protected override async void onInitilize()
		{
			base.onInitilize();

			// Stored contents are shown first; the sync then brings the server's.
			await update();
			SynchronizationTaskUtil.Enqueue(ContentsSyncTask.Create(eventID), QueuePriority.High);
		}

		private async Task update()
		{
			var eventData = await GetEventAsync(eventID) ?? context.Event;
			// Check-in state is not stored with a content: the event names the groups that need
			// one and the histories the groups checked in.
			var checkedIn = (await CheckinHistories.GetValuesAsync()).Where(h => h.EventID == eventID).Select(h => h.ContentGroupID).ToList();
			var contents = new List<ContentData>();
			foreach (var contentID in eventData.Contents ?? new List<string>())
			{
				// An event stored before a content was deleted may still name it without a record.
				var content = await Contents.GetAsync($"{eventID}/{contentID}");
				if (content == null) continue;
				content.NeedCheckinContentGroups = eventData.NeedCheckinContentGroups;
				content.CheckedInContentGrounps = checkedIn;
				contents.Add(content);
			}

			context.Event = eventData;
			context.Contents = contents.OrderBy(c => c.Order)
				.Select(c => new EventDetailContentCell.Context() { ContentData = c, DownloadInfo = DownloadContext.Instance.Fetch(c) }).ToList();
			context.IsEmpty = context.Contents.Count == 0;

			// The header image keeps the event image's proportions across the page.
			if (Width > 0 && eventData.ImageWidth > 0 && eventData.ImageHeight > 0)
			{
				eventImage.HeightRequest = Width * eventData.ImageHeight / eventData.ImageWidth;
			}
		}

		/// <summary>
		/// The downloads were scanned again (e.g. after a delete): each row takes what is on the
		/// device now.
		/// </summary>
		private void updateDownloads()
		{
			foreach (var ctx in context.Contents ?? new List<EventDetailContentCell.Context>())
			{
				ctx.DownloadInfo = DownloadContext.Instance.Fetch(ctx.ContentData);
				ctx.Progress = ctx.DownloadInfo?.Progress ?? 0;
			}
		}

		private void onCellBindingContextChanged(EventDetailContentCell cell, object bindingContext)
		{
			// A cell is wired once however often it is reused for another row.
			if (bindingContext is EventDetailContentCell.Context ctx && (context.Contents?.Contains(ctx) ?? false))
			{
				cell.PlayClicked -= onPlayClicked;
				cell.PlayClicked += onPlayClicked;
				cell.ActionClicked -= onActionClicked;
				cell.ActionClicked += onActionClicked;
				cell.DetailsClicked -= onDetailsClicked;
				cell.DetailsClicked += onDetailsClicked;
			}
		}

		private async Task<T> showDialog<T>(BaseModalDialog<T> dialog)
		{
			await Navigation.PushPopupAsync(dialog);
			return await dialog;
		}

		/// <summary>
		/// Logged out, an action of the account offers login instead; true when it did.
		/// </summary>
		private async Task<bool> recommendLogin()
		{
			if (IsLoggedIn) return false;

			await RootPageUtil.RecommendLogin(Navigation);
			// Contents are fetched with the user's identity, so a new login asks for them again.
			if (IsLoggedIn)
			{
				SynchronizationTaskUtil.Enqueue(ContentsSyncTask.Create(eventID), QueuePriority.High);
			}
			return true;
		}

		private async void onPlayClicked(object sender, EventArgs e)
		{
			await withContentContext<EventDetailContentCell.Context>(sender, async (ctx) =>
			{
				if (!ctx.CanPlay) return;

				await navExec.ExecuteAsync(async () =>
				{
					if (await recommendLogin()) return;

					// A downloaded file plays from the device; anything else comes over the network,
					// where the notice shows until the user turns it off there.
					var file = ctx.CanPlayLocal ? ctx.DownloadInfo : null;
					if (file == null && Setting.Value.PreventAirStreaming)
					{
						if (await showDialog(new AirStreamingNoticeDialog()) != ModalDialogResult.Yes) return;
						await Task.Delay(Const.DialogWaitTime);
					}

					var player = new ModalNavigationPage<MoviePlayerlResult>(new MoviePlayerModal(ctx.ContentData, file));
					await Navigation.PushModalAsync(player);
					var result = await player;
					if (result != MoviePlayerlResult.Closed)
					{
						await DialogMessage.ShowAlert(this, "X001");
					}
					// An ended rental is no longer the user's; the row follows the server.
					if (result == MoviePlayerlResult.Expired)
					{
						SynchronizationTaskUtil.Enqueue(new ContentsSyncTask(eventID).ForceSync(), QueuePriority.High);
					}
				});
			});
		}

		private async void onActionClicked(object sender, EventArgs e)
		{
			await withContentContext<EventDetailContentCell.Context>(sender, async (ctx) =>
			{
				await navExec.ExecuteAsync(async () =>
				{
					switch (ctx.ContentStatus)
					{
						case ContentStatus.Downloaded:
							await showDetails(ctx);
							break;
						case ContentStatus.Downloading:
							await cancelDownload(ctx);
							break;
						case ContentStatus.CanDownload:
							await download(ctx);
							break;
						case ContentStatus.CanPurchase:
						case ContentStatus.Present:
							await purchase(ctx);
							break;
						case ContentStatus.CanRegisterQR:
							await registerSerial(ctx);
							break;
						case ContentStatus.ShouldCheckIn:
							await checkin();
							break;
					}
				});
			});
		}

		private async void onDetailsClicked(object sender, EventArgs e)
		{
			await withContentContext<EventDetailContentCell.Context>(sender, async (ctx) =>
			{
				await navExec.ExecuteAsync(() => showDetails(ctx));
			});
		}

		/// <summary>
		/// The details dialog also deletes a downloaded file; the row then takes the device's state.
		/// </summary>
		private async Task showDetails(EventDetailContentCell.Context ctx)
		{
			await showDialog(new ContentDetailDialog(ctx.ContentData));
			updateDownloads();
		}

		private async Task download(EventDetailContentCell.Context ctx)
		{
			if (await recommendLogin()) return;

			var content = ctx.ContentData;
			// The connectivity plugin tells only whether a network is up, not which kind, so the
			// mobile-network notice shows until the user turns it off there.
			if (Setting.Value.PreventAirDownload)
			{
				if (await showDialog(new AirDownloadNoticeDialog()) != ModalDialogResult.Yes) return;
				await Task.Delay(Const.DialogWaitTime);
			}

			// Without a high or low quality on offer the normal one is downloaded.
			var quality = DownloadQuality.Medium;
			if (content.CanHighQualitydownload || content.CanLowQualitydownload)
			{
				quality = await showDialog(new DownloadQualityDialog(content.CanHighQualitydownload, content.CanLowQualitydownload, content.HighQualityFileSize, content.LowQualityFileSize, content.FileSize));
				if (quality == DownloadQuality.None) return;
				await Task.Delay(Const.DialogWaitTime);
			}

			// The destination is asked once and kept in the settings, where it can be changed.
			var destination = Setting.Value.DownloadDestination;
			if (destination == DownloadDestination.Undefined)
			{
				var chosen = await showDialog(new DownloadDestinationDialog());
				if (chosen == DownloadDestinationDialogResult.Closed) return;
				destination = chosen == DownloadDestinationDialogResult.External ? DownloadDestination.External : DownloadDestination.Internal;
				await Setting.Update(s => s.DownloadDestination = destination);
				await Task.Delay(Const.DialogWaitTime);
			}
			if (destination == DownloadDestination.External && !FileService.HasExternalStorage)
			{
				await DialogMessage.ShowAlert(this, "D007");
				return;
			}
			var destPath = destination == DownloadDestination.External ? FileService.ExternalContentDestPath : FileService.InternalContentDestPath;

			// The chosen quality is shown under the title once the file is on the device.
			content.SelectedDownloadQuality = quality;
			await Contents.Update(content.Key, c => { c.SelectedDownloadQuality = quality; return c; });

			var info = await DownloadContext.Instance.Create(destPath, content.ContentID, quality, content.MultiAngleGroups?.Select(m => m.ContentID).ToList());
			ctx.DownloadInfo = info;
			info.Download();

			await showDialog(new DownloadIconNotifyDialog());
		}

		private async Task cancelDownload(EventDetailContentCell.Context ctx)
		{
			if (!await DialogMessage.ShowSelection(this, "E001")) return;

			var info = ctx.DownloadInfo;
			if (info != null)
			{
				info.Cancel();
				DownloadContext.Instance.Remove(info);
			}
			ctx.DownloadInfo = null;
			ctx.Progress = 0;
		}

		/// <summary>
		/// The shop's page takes the purchase on; nothing is bought inside the app.
		/// </summary>
		private async Task purchase(EventDetailContentCell.Context ctx)
		{
			if (await recommendLogin()) return;

			var response = await Purchase.RequestAsync(new List<string>() { ctx.ContentData.ContentID });
			Device.OpenUri(new Uri(response.Content.URL));
		}

		private async Task registerSerial(EventDetailContentCell.Context ctx)
		{
			if (await recommendLogin()) return;

			var modal = new ModalNavigationPage<RegisterQRModalResult>(new RegisterQRModalPage(ctx.ContentData));
			await Navigation.PushModalAsync(modal);
			switch (await modal)
			{
				case RegisterQRModalResult.Completed:
					// The content is now the user's; its row follows once the server says so.
					SynchronizationTaskUtil.Enqueue(new ContentsSyncTask(eventID).ForceSync(), QueuePriority.High);
					break;
				case RegisterQRModalResult.NetworkError:
					await DialogMessage.ShowAlert(this, "X002");
					break;
			}
		}

		/// <summary>
		/// The dialog finds an area of this event at the device's place. Without one, the
		/// not-available dialog can lead on to the hint.
		/// </summary>
		private async Task checkin()
		{
			switch (await showDialog(new CheckinDialog(context.Event)))
			{
				case ModalDialogResult.Completed:
					// The local check-in moves the row on at once; the server's answer follows the
					// check-in upload, which the dialog queued first.
					await update();
					SynchronizationTaskUtil.Enqueue(new ContentsSyncTask(eventID).ForceSync(), QueuePriority.High);
					break;
				case ModalDialogResult.No:
					await Task.Delay(Const.DialogWaitTime);
					if (await showDialog(new CheckinNotAvailableDialog()) == ModalDialogResult.No)
					{
						await Task.Delay(Const.DialogWaitTime);
						await showDialog(new CheckinHintDialog());
					}
					break;
				case ModalDialogResult.NeedsAccount:
					await Task.Delay(Const.DialogWaitTime);
					await recommendLogin();
					break;
			}
		}
	}
}
