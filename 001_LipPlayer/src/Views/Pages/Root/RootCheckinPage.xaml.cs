/*
 * Shows two lists on one page: the check-in areas currently reachable from the user's location,
 * and the user's past check-ins. Each list entry pairs a record with its event. The commands and
 * the tab bar switch between the lists through IsCheckinAreas. update() loads both lists and runs
 * when the page initializes, when the Checkin tab is chosen again, and on CheckableAreas sync
 * updates while the page is visible. Choosing an area opens a check-in dialog, and completing it
 * navigates to that event's detail page.
 */
using Lip.Player.Model;
using static Lip.Player.Model.Repositories;
using Lip.Player.Synchronization;
using Lip.Player.Synchronization.Tasks;
using Lip.Player.Util;
using Lip.Player.Views.Components;
using Lip.Player.Views.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Pages.Root
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RootCheckinPage
	{
		/// <summary>
		/// The single binding context handed to the base page through BaseContext; the commands and
		/// update() change only this instance.
		/// </summary>
		private Context context = new Context(); 
		protected override BaseBindingContext BaseContext => context;
		protected override bool ApplySkin => true;
		protected override SyncPath[] observeSyncPaths => new[] {
			SyncPaths.GeoLocation,
			SyncPaths.Checkins,
		};
		protected override bool canDisplayPopupNotification => true;
		/// <summary>
		/// Check-in popup notifications are suppressed on this page; every other kind is allowed
		/// through.
		/// </summary>
		protected override bool shouldDisplayPopupNotification(Contexts.PopupNotification notification)
		{
			return !(notification is Contexts.CheckinPopupNotification);
		}

		public class CheckinHistoryContext : BaseBindingContext
		{
			/// <summary>
			/// The setter also raises change events for Date, IsLocal and IsDone because those are
			/// computed from History and would otherwise stay stale in the bindings; assigning an
			/// equal value raises nothing.
			/// </summary>
			private CheckinHistoryData history = null; public CheckinHistoryData History { get => history; set { if (object.Equals(history, value)) return; history = value; OnPropertyChanged(nameof(Date)); OnPropertyChanged(nameof(IsLocal)); OnPropertyChanged(nameof(IsDone)); OnPropertyChanged(nameof(History)); } }
			private EventData e = null; public EventData Event { get => e; set { if (object.Equals(e, value)) return; e = value; OnPropertyChanged(nameof(Thumbnail)); OnPropertyChanged(nameof(Name)); OnPropertyChanged(nameof(Event)); } }

			public string Thumbnail => Event?.ThumbnailImage;
			public string Name => Event?.Name;
			public string Date => History?.CheckinDate.FormatYmd422("");
			public bool IsLocal => History?.IsLocal ?? false;
			/// <summary>
			/// With no History, IsLocal falls back to false, so IsDone is true.
			/// </summary>
			public bool IsDone => !IsLocal;
		}

		public class CheckinAreaContext : BaseBindingContext
		{
			private CheckinAreaData area = null; public CheckinAreaData Area { get => area; set { if (object.Equals(area, value)) return; area = value; OnPropertyChanged(nameof(Date)); OnPropertyChanged(nameof(AreaName)); OnPropertyChanged(nameof(Area)); } }  
			private EventData e = null; public EventData Event { get => e; set { if (object.Equals(e, value)) return; e = value; OnPropertyChanged(nameof(Thumbnail)); OnPropertyChanged(nameof(Name)); OnPropertyChanged(nameof(Event)); } }

			public string Thumbnail => Event?.ThumbnailImage;
			public string Name => Event?.Name;
			public string Date => Area?.EndDate.FormatYmd422("");
			public string AreaName => Area?.LocationName;
		}

		public class Context : BaseBindingContext
		{
			private ICommand selectCheckinAreaCommand = null; public ICommand SelectCheckinAreaCommand { get => selectCheckinAreaCommand; set => Set(ref selectCheckinAreaCommand, value, nameof(SelectCheckinAreaCommand)); }
			private ICommand selectHistoryCommand = null; public ICommand SelectHistoryCommand { get => selectHistoryCommand; set => Set(ref selectHistoryCommand, value, nameof(SelectHistoryCommand)); }
			private List<CheckinHistoryContext> histories = null; public List<CheckinHistoryContext> Histories { get => histories; set => Set(ref histories, value, nameof(Histories)); }
			private List<CheckinAreaContext> checkinAreas = null; public List<CheckinAreaContext> CheckinAreas { get => checkinAreas; set => Set(ref checkinAreas, value, nameof(CheckinAreas)); }
			/// <summary>
			/// IsHistory is computed as the inverse, so both names are notified whenever this value
			/// changes.
			/// </summary>
			private bool isCheckinAreas = true; public bool IsCheckinAreas { get => isCheckinAreas; set { if (isCheckinAreas == value) return; isCheckinAreas = value; OnPropertyChanged(nameof(IsHistory)); OnPropertyChanged(nameof(IsCheckinAreas)); } }
			public bool IsHistory => !IsCheckinAreas;
			private bool geolocationDisabled = false; public bool GeolocationDisabled { get => geolocationDisabled; set => Set(ref geolocationDisabled, value, nameof(GeolocationDisabled)); }
		}

		public RootCheckinPage()
		{
			context.SelectCheckinAreaCommand = new Command(() =>
			{
				context.IsCheckinAreas = true;
			});
			context.SelectHistoryCommand = new Command(() =>
			{
				context.IsCheckinAreas = false;
			});

			InitializeComponent();
			
			initilizeStatusBar();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// The subscription lasts only while the page is visible; OnDisappearing removes it
			// with the same key and page.
			SyncUtil.SubscribeUpdate(SyncPaths.CheckableAreas, this, async () => await update());
		}
		protected override void OnDisappearing()
		{
			SyncUtil.UnsubscribeUpdate(SyncPaths.CheckableAreas, this);
			base.OnDisappearing();
		}
        protected override async void onInitilize()
        {
            base.onInitilize();

			// The lists are filled from the data already stored before a forced, high-precision
			// location sync is queued; new areas from that sync arrive through the CheckableAreas
			// subscription.
			await update();
            SynchronizationTaskUtil.Enqueue(new GeoLocationSyncTask() { IsForce = true, IsPrecisionMode = true }, QueuePriority.High);
        }

		private async Task update()
		{
			// Because of short-circuiting, the permission check runs only when location is
			// available; in either failing case both lists are emptied and the disabled flag is
			// shown instead.
			if (!Contexts.GeolocationContext.LocationAvailable || !await Contexts.GeolocationContext.CheckLocationPermission())
			{
				this.context.CheckinAreas = new List<CheckinAreaContext>();
				this.context.Histories = new List<CheckinHistoryContext>();
				this.context.GeolocationDisabled = true;
				return;
			}
			this.context.GeolocationDisabled = false;

			List<CheckinHistoryContext> histories = new List<CheckinHistoryContext>();
			List<CheckinAreaContext> checkinAreas = new List<CheckinAreaContext>();
			// The blocking .Result waits run on a background thread, not the UI thread; the event
			// lookup runs once per entry.
			await Task.Run(() =>
			{
				// Histories are sorted newest check-in first.
				histories = CheckinHistories.GetValuesAsync().Result.OrderByDescending(ch => ch.CheckinDate)
					.Select(ch => new CheckinHistoryContext() { History = ch, Event = Repositories.GetEventAsync(ch.EventID).Result }).ToList();

				checkinAreas = Contexts.GeolocationContext.Instance.CheckableAreas.Select(ca =>  new CheckinAreaContext() { Area = ca, Event = Repositories.GetEventAsync(ca.EventID).Result }).ToList();
			});

			// The first pair of lists compares check-in area keys and the second compares history
			// keys, each as current keys versus freshly loaded ones. For example, old [a,b] and
			// new [b,a] keep the current list, while new [a,c] replaces it, so unchanged data is
			// not rebound.
			var oldHistoriesID = context.CheckinAreas?.Select(ca => ca.Area?.Key)?.ToList() ?? new List<string>();
			var oldAreasID = context.Histories?.Select(ch => ch.History?.Key)?.ToList() ?? new List<string>();

			var newHistoriesID = checkinAreas?.Select(ca => ca.Area?.Key)?.ToList() ?? new List<string>();
			var newAreasID = histories?.Select(ch => ch.History?.Key)?.ToList() ?? new List<string>();

			if (oldHistoriesID.Count != newHistoriesID.Count || !oldHistoriesID.All(newHistoriesID.Contains))
			{
				context.CheckinAreas = checkinAreas;
			}

			if (oldAreasID.Count != newAreasID.Count || !oldAreasID.All(newAreasID.Contains))
			{
				context.Histories = histories;
			}
		}

		/// <summary>
		/// Acts only when the selected row's context is a CheckinAreaContext. A Completed result
		/// replaces the root with the my-events page and pushes the event's detail page on top of
		/// it.
		/// </summary>
		private async void onRowSelected(object sender, EventArgs e)
		{
			await withContentContext<CheckinAreaContext>(sender, async (ctx) => 
			{
				await navExec.ExecuteDialog<ModalDialogResult>(
				 () => new CheckinDialog(ctx.Event, ctx.Area),
				 async r =>
				 {
					 if (r == ModalDialogResult.Completed)
					 {
						 await Navigation.ReplaceRootAndPush(new RootMyeventsPage(), new EventDetailPage(ctx.Event), false);
					 }
				 },
				 true,
				 false
				);
			});
		}

		/// <summary>
		/// Reselecting the Checkin tab returns to the areas list and refreshes it; any other tab
		/// replaces this page with that tab's root page.
		/// </summary>
		private async void onTabSelected(object sender, TabSelectedEventArgs e)
		{
			await navExec.ExecuteAsync(async () =>
			{
				if (e.SelectedTab == TabType.Checkin)
				{
					context.IsCheckinAreas = true;
					await update();
					SynchronizationTaskUtil.Enqueue(new GeoLocationSyncTask() { IsForce = true, IsPrecisionMode = true }, QueuePriority.High);
				}
				else await Navigation.Replace(RootPageUtil.GeneratePage(e.SelectedTab), false);
			});
		}
	}
}
