/*
 * Builds the settings tab's binding context in its constructor. It loads the stored SettingData
 * into the context's fields, wires each command, and reads the account state. After that, each
 * switch setter writes its own field through Setting.Update and then runs the switch's follow-up,
 * if it has one. Login, sign-up, logout and reappearing call updateAccount, so the account rows
 * match the stored credential. Picking any other tab replaces this page; picking Settings again
 * does nothing.
 */
using Lip.Player.Contexts;
using Lip.Player.Model;
using static Lip.Player.Model.Repositories;
using Lip.Player.Synchronization;
using Lip.Player.Util;
using Lip.Player.Views.Components;
using Lip.Player.Views.Dialogs;
using Lip.Player.Views.Modals;
using Lip.Player.Views.Pages.Settings;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Pages.Root
{
	/// <summary>
	/// The settings tab: account (login, sign-up, account settings, messages, logout), the
	/// switches SettingData holds, the download destination, help, terms, privacy and clearing
	/// the cache. A switch is stored as soon as it is toggled.
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RootSettingsPage
	{
		/// <summary>
		/// The only binding context of the page; BaseContext hands this same instance to the base
		/// page.
		/// </summary>
		private Context context = new Context();
		protected override BaseBindingContext BaseContext => context;
		protected override bool ApplySkin => true;
		protected override bool canDisplayPopupNotification => true;

		public class Context : BaseBindingContext
		{
			public ICommand LoginCommand { get; set; }
			public ICommand SignupCommand { get; set; }
			public ICommand AccountCommand { get; set; }
			public ICommand MessagesCommand { get; set; }
			public ICommand LogoutCommand { get; set; }
			public ICommand DownloadDestinationCommand { get; set; }
			public ICommand HelpCommand { get; set; }
			public ICommand TermsCommand { get; set; }
			public ICommand PrivacyCommand { get; set; }
			public ICommand ClearCacheCommand { get; set; }

			/// <summary>
			/// Both names are raised because the view binds to IsLoggedOut as well, and it has no
			/// setter of its own. The equality check skips notices when the state has not changed.
			/// </summary>
			private bool isLoggedIn = false; public bool IsLoggedIn { get => isLoggedIn; set { if (isLoggedIn == value) return; isLoggedIn = value; OnPropertyChanged(nameof(IsLoggedOut)); OnPropertyChanged(nameof(IsLoggedIn)); } }
			public bool IsLoggedOut => !IsLoggedIn;
			private string nickname = null; public string Nickname { get => nickname; set => Set(ref nickname, value, nameof(Nickname)); }

			/// <summary>
			/// The change notice names DownloadDestinationText, the derived text the row displays.
			/// </summary>
			private DownloadDestination downloadDestination; public DownloadDestination DownloadDestination { get => downloadDestination; set { if (downloadDestination == value) return; downloadDestination = value; OnPropertyChanged(nameof(DownloadDestinationText)); } }
			/// <summary>
			/// External maps to the external SD card label, Internal to the phone-storage label,
			/// and any other value to an empty string.
			/// </summary>
			public string DownloadDestinationText => DownloadDestination == DownloadDestination.External ? "外部SDカード" : DownloadDestination == DownloadDestination.Internal ? "スマートフォン本体" : "";

			/// <summary>
			/// store runs only when Set reports a change. Turning the switch on registers for push
			/// and turning it off deregisters, each after the new value is stored.
			/// </summary>
			private bool enablePushNotification; public bool EnablePushNotification { get => enablePushNotification; set { if (Set(ref enablePushNotification, value, nameof(EnablePushNotification))) store(s => s.EnablePushNotification = value, () => value ? PushNotificationContext.Instance.Register() : PushNotificationContext.Instance.Deregister()); } }
			/// <summary>
			/// After the value is stored, GeolocationContext refreshes its available areas, so the
			/// check-in setting takes effect at once.
			/// </summary>
			private bool enableCheckinPush; public bool EnableCheckinPush { get => enableCheckinPush; set { if (Set(ref enableCheckinPush, value, nameof(EnableCheckinPush))) store(s => s.EnableCheckinPush = value, () => GeolocationContext.Instance.UpdateAvailableAreas()); } }
			/// <summary>
			/// This switch and the four below it only store their value; they have no follow-up.
			/// </summary>
			private bool enablePopupNotification; public bool EnablePopupNotification { get => enablePopupNotification; set { if (Set(ref enablePopupNotification, value, nameof(EnablePopupNotification))) store(s => s.EnablePopupNotification = value); } }
			private bool enableSound; public bool EnableSound { get => enableSound; set { if (Set(ref enableSound, value, nameof(EnableSound))) store(s => s.EnableSound = value); } }
			private bool enableVibration; public bool EnableVibration { get => enableVibration; set { if (Set(ref enableVibration, value, nameof(EnableVibration))) store(s => s.EnableVibration = value); } }
			private bool preventAirDownload; public bool PreventAirDownload { get => preventAirDownload; set { if (Set(ref preventAirDownload, value, nameof(PreventAirDownload))) store(s => s.PreventAirDownload = value); } }
			private bool preventAirStreaming; public bool PreventAirStreaming { get => preventAirStreaming; set { if (Set(ref preventAirStreaming, value, nameof(PreventAirStreaming))) store(s => s.PreventAirStreaming = value); } }

			/// <summary>
			/// Takes the stored values without storing them again.
			/// </summary>
			public void Load(SettingData setting)
			{
				// The backing fields are written directly, so no setter runs: nothing is stored
				// again and no change notice is raised. The constructor calls Load before
				// InitializeComponent, so the view reads these values when it first binds.
				downloadDestination = setting.DownloadDestination;
				enablePushNotification = setting.EnablePushNotification;
				enableCheckinPush = setting.EnableCheckinPush;
				enablePopupNotification = setting.EnablePopupNotification;
				enableSound = setting.EnableSound;
				enableVibration = setting.EnableVibration;
				preventAirDownload = setting.PreventAirDownload;
				preventAirStreaming = setting.PreventAirStreaming;
			}

			/// <summary>
			/// The switch's follow-up (push registration, geofences) runs once the value is stored,
			/// since it reads the stored setting.
			/// </summary>
			private async void store(Action<SettingData> modify, Func<Task> stored = null)
			{
				// store is async void, so the setter returns before the update finishes. The
				// follow-up waits for Setting.Update.
				await Setting.Update(modify);
				// stored is null for the switches that have nothing to do once their value is
				// stored.
				if (stored != null)
				{
					await stored();
				}
			}
		}

		public RootSettingsPage()
		{
			// Setting.Value is read at once as the current stored settings.
			context.Load(Setting.Value);
			// Login and sign-up can change the credential, so the account rows are read again when
			// either flow returns.
			context.LoginCommand = navExec.Create(async () => { await RootPageUtil.Login(Navigation); updateAccount(); });
			context.SignupCommand = navExec.Create(async () => { await RootPageUtil.Signup(Navigation); updateAccount(); });
			context.AccountCommand = navExec.CreatePush(() => new AccountSettingsPage());
			// The messages modal's result is not used.
			context.MessagesCommand = navExec.CreateModal(() => new MessagesNavigationPage(), r => { });
			context.LogoutCommand = navExec.Create(async () =>
			{
				// The wait indicator stays up until Logout completes; only then does updateAccount
				// show the logged-out rows.
				await WaitIndicator.ShowWith(Navigation, InitializationContext.Logout);
				updateAccount();
			});
			context.DownloadDestinationCommand = navExec.CreateDialog(() => new DownloadDestinationDialog(), async r =>
			{
				// Closing the dialog without a choice keeps the stored destination.
				if (r == DownloadDestinationDialogResult.Closed) return;
				// Any result other than Closed and External is taken as Internal.
				var destination = r == DownloadDestinationDialogResult.External ? DownloadDestination.External : DownloadDestination.Internal;
				// The choice is stored first, and the displayed text changes only after the update
				// has completed.
				await Setting.Update(s => s.DownloadDestination = destination);
				context.DownloadDestination = destination;
			});
			// index.html is the entry page of the bundled help.
			context.HelpCommand = navExec.CreatePush(() => new HelpLocalWebPage("index.html"));
			context.TermsCommand = navExec.CreatePush(() => new TermOfServicePage());
			context.PrivacyCommand = navExec.CreatePush(() => new PrivacyPolicyPage());
			context.ClearCacheCommand = navExec.Create(clearCachedData);
			// The account rows are filled before InitializeComponent, so the first binding already
			// shows them.
			updateAccount();

			InitializeComponent();

			initilizeStatusBar();
		}

		/// <summary>
		/// Account settings can change the nickname or remove the account.
		/// </summary>
		protected override void onReappearing()
		{
			base.onReappearing();
			updateAccount();
		}

		private void updateAccount()
		{
			// IsLoggedIn on the right is the page's own property. Nickname becomes null when no
			// credential is stored.
			context.IsLoggedIn = IsLoggedIn;
			context.Nickname = Credential.Value?.Nickname;
		}

		private async void onTabSelected(object sender, TabSelectedEventArgs e)
		{
			await navExec.ExecuteAsync(async () =>
			{
				// Unlike the feeds and my page tabs, choosing this tab again does not refresh
				// anything.
				if (e.SelectedTab != TabType.Settings)
				{
					await Navigation.Replace(RootPageUtil.GeneratePage(e.SelectedTab), false);
				}
			});
		}
	}
}
