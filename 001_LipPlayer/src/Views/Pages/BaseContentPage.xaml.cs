/*
 * Provides a base page that lays out a grid with an optional top bar, a content area and an
 * optional bottom bar, plus rows for the device's top and bottom clearance. It overlays two kinds
 * of popups on the content row: sync-status popups and notification popups. On appearing, it
 * checks for a forced logout and applies the screen type. It then runs the subclass's one-time
 * initialization once the page has a nonzero size and is on top of the navigation stack, and it
 * subscribes to sync status and popup-notification updates; OnDisappearing removes those
 * subscriptions. Subclasses customise behaviour through virtual members such as observeSyncPaths,
 * canDisplayPopupNotification, onInitilize, onReappearing and onBackNavigated.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Lip.Player.Contexts;
using Lip.Player.Model;
using Lip.Player.Services;
using Lip.Player.Synchronization;
using Lip.Player.Util;
using Lip.Player.Views.Components;
using Lip.Player.Views.Dialogs;
using Lip.Player.Views.PopupNotifications;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public abstract partial class BaseContentPage : ContentPage
    {
        /// <summary>
        /// Set by whichever of OnSizeAllocated or OnAppearing first sees the page laid out and
        /// visible, so onInitilize runs once; after that OnAppearing treats each appearance as a
        /// reopened page.
        /// </summary>
        bool isInitialized;
        /// <summary>
        /// The notification last handled by updatePopupNotification; its Path is compared with the
        /// new one to decide whether to swap the notification popup.
        /// </summary>
        protected PopupNotification currentNotification;

        /// <summary>
        /// Each popup field holds the visible popup or null, and is cleared either by the Hide
        /// methods or by the popup's close callback if it still points at that same instance.
        /// </summary>
        protected PopupNotificationView notificationPopupView;
        protected PopupNotificationView statusPopupView;

        /// <summary>
        /// The same instance is stored in BaseContext.NavExec by the constructor and passed to
        /// notification views when they are created.
        /// </summary>
        protected NavigationCommandFacroy navExec;

        /// <summary>
        /// Grid rows used here: 0 is the top clearance, 1 the top bar, 3 the bottom bar and 4 the
        /// bottom clearance; popups are added at row 2.
        /// </summary>
        public View TopView
        {
            get => topContainer.Content;
            set
            {
                // Assigning the same view again returns early without touching the rows or raising
                // PropertyChanged.
                if (object.Equals(TopView, value))
                {
                    return;
                }

                if (value != null)
                {
                    value.HorizontalOptions = LayoutOptions.Fill;
                    value.VerticalOptions = LayoutOptions.Fill;
                    this.topContainer.Content = value;

                    var height = value.HeightRequest;
                    // A negative HeightRequest (Xamarin's unset default is -1) falls back to
                    // BaseContext.TopBarHeight, so a view with no explicit height gets the
                    // standard bar height.
                    if (height < 0)
                    {
                        height = BaseContext.TopBarHeight;
                    }

                    this.baseRootGrid.RowDefinitions[0].Height = new GridLength(DeviceInfoService.TopClearance);
                    // Binding the clearance box's colour to the container background makes the
                    // area above the bar take the bar's colour.
                    this.topBox.SetBinding(BoxView.ColorProperty, new Binding(nameof(topContainer.BackgroundColor), mode: BindingMode.OneWay, source: this.topContainer));
                    this.baseRootGrid.RowDefinitions[1].Height = new GridLength(height);
                }
                else
                {
                    this.topContainer.Content = null;
                    // With no top view, both the clearance row and the bar row collapse to zero,
                    // so content reaches the top edge.
                    this.baseRootGrid.RowDefinitions[0].Height = new GridLength(0);
                    this.baseRootGrid.RowDefinitions[1].Height = new GridLength(0);
                }
                OnPropertyChanged(nameof(TopView));
            }
        }

        public View ContentView
        {
            get => contentContainer.Content;
            set
            {
                if (object.Equals(ContentView, value))
                {
                    return;
                }

                this.contentContainer.Content = value;
                OnPropertyChanged(nameof(ContentView));
            }
        }

        /// <summary>
        /// Mirrors TopView for the bottom bar: row 3 takes the bar height (default
        /// BaseContext.BottomBarHeight), and row 4 takes the device's bottom clearance.
        /// </summary>
        public View BottomView
        {
            get => bottomContainer.Content;
            set
            {
                if (object.Equals(BottomView, value))
                {
                    return;
                }

                if (value != null)
                {
                    value.HorizontalOptions = LayoutOptions.Fill;
                    value.VerticalOptions = LayoutOptions.Fill;
                    this.bottomContainer.Content = value;

                    var height = value.HeightRequest;
                    if (height < 0)
                    {
                        height = BaseContext.BottomBarHeight;
                    }

                    this.baseRootGrid.RowDefinitions[3].Height = new GridLength(height);
                    this.baseRootGrid.RowDefinitions[4].Height = new GridLength(DeviceInfoService.BottomClearance);
                    this.bottomBox.SetBinding(BoxView.ColorProperty, new Binding(nameof(bottomContainer.BackgroundColor), mode: BindingMode.OneWay, source: this.bottomContainer));
                }
                else
                {
                    this.bottomContainer.Content = null;
                    this.baseRootGrid.RowDefinitions[3].Height = new GridLength(0);
                    this.baseRootGrid.RowDefinitions[4].Height = new GridLength(0);
                }
                OnPropertyChanged(nameof(BottomView));
            }
        }

        /// <summary>
        /// Paths whose sync status drives the status popups; the default is empty, so a base page
        /// subscribes only to popup-notification updates.
        /// </summary>
        protected virtual SyncPath[] observeSyncPaths => new SyncPath[0];
        /// <summary>
        /// Gates both notification popups and the offline popup shown in onInitilize; it is off by
        /// default.
        /// </summary>
        protected virtual bool canDisplayPopupNotification => false;
        protected virtual bool shouldDisplayPopupNotification(PopupNotification notification) => true;

        BaseBindingContext baseBindingContext = new BaseBindingContext();

        /// <summary>
        /// Read by the base constructor, so an override is evaluated before the derived constructor
        /// body has run.
        /// </summary>
        protected virtual BaseBindingContext BaseContext => baseBindingContext;
        protected virtual ScrrenType ScrrenType => ScrrenType.Normal;
        protected virtual bool ApplySkin => false;

        /// <summary>
        /// The screen type is applied first, and any failure there is ignored. BindingContext is
        /// assigned before InitializeComponent so XAML bindings resolve against BaseContext.
        /// </summary>
        public BaseContentPage()
        {
            try
            {
                PlatformService.SetScreenType(this.ScrrenType);
            }
            catch (Exception) { }

            BaseContext.NavExec = this.navExec = new NavigationCommandFacroy(this);
            NavigationPage.SetHasNavigationBar(this, false);
            this.BindingContext = BaseContext;

            this.InitializeComponent();
        }

        /// <summary>
        /// Applies the skin style. Where AiForms is usable, it binds the status-bar accent to the
        /// top container's background so the status bar follows the top bar colour.
        /// </summary>
        protected void initilizeStatusBar()
        {
            SkinUtil.UpdateStyle(this, ApplySkin);

            if (DeviceInfoService.CanUseAiForms)
            {
                // Status bar setup.
                this.SetBinding(AiForms.Effects.AlterColor.AccentProperty, new Binding(nameof(topContainer.BackgroundColor), mode: BindingMode.OneWay, source: this.topContainer));
                AiForms.Effects.AlterColor.SetOn(this, true);
            }
        }

        /// <summary>
        /// If a logout is pending, shows alert "A014" and then runs the logout behind a wait
        /// indicator.
        /// </summary>
        async Task checkShouldLogout()
        {
            if (InitializationContext.ShouldLogout)
            {
                await DialogMessage.ShowAlert(this, "A014");
                await WaitIndicator.ShowWith(this.Navigation, async () => { await InitializationContext.Logout(); });
            }
        }

        async Task checkDeviceSecure()
        {
            var secureState = PlatformService.SecureDeviceState;
            // Mock-location or debug states show an alert and then shut the app down; every other
            // state returns without doing anything.
            switch (secureState)
            {
                case SecureDeviceState.AllowMockLocation:
                    await DialogMessage.ShowAlert(this, "A003");
                    PlatformService.ShutdownApp();
                    break;
                case SecureDeviceState.AllowDebug:
                    await DialogMessage.ShowAlert(this, "A004");
                    PlatformService.ShutdownApp();
                    break;
                default: return;
            }
        }

        public void HideStatusPopup()
        {
            // Hide may trigger the popup's close callback; the field is set to null here in any
            // case.
            this.statusPopupView?.Hide();
            this.statusPopupView = null;
        }

        /// <summary>
        /// Returns null for a null popup. Otherwise it replaces any current status popup with the
        /// given one and returns it so callers can chain calls such as HideAfter.
        /// </summary>
        public PopupNotificationView ShowStatusPopup(PopupNotificationView popup)
        {
            if (popup == null) return null;

            // Without a bottom bar, the popup is asked to leave room for the bottom clearance
            // itself.
            if (this.bottomContainer.Content == null)
            {
                popup.NeedsBottomClearlance = true;
            }

            this.HideStatusPopup();
            this.statusPopupView = popup;
            // Added at column 0, row 2, on top of the content.
            this.baseRootGrid.Children.Add(popup, 0, 2);

            // Raise notification popup.
            if (this.notificationPopupView != null)
            {
                // Raise order: the notification popup is placed above the status popup, and the
                // bottom bar and its clearance box are placed above both popups.
                this.baseRootGrid.RaiseChild(notificationPopupView);
            }
            this.baseRootGrid.RaiseChild(this.bottomContainer);
            this.baseRootGrid.RaiseChild(this.bottomBox);

            popup.Show(() =>
            {
                // The check matters because a newer popup may already have replaced this one;
                // without it, an older popup finishing its close would forget the newer popup.
                if (this.statusPopupView == popup)
                {
                    this.statusPopupView = null;
                }
                this.baseRootGrid.Children.Remove(popup);
            });

            return popup;
        }

        public void HideNotificationPopup()
        {
            this.notificationPopupView?.Hide();
            this.notificationPopupView = null;
        }

        /// <summary>
        /// Same flow as ShowStatusPopup, but the status popup is not raised, so the notification
        /// popup, added last, sits above it.
        /// </summary>
        public PopupNotificationView ShowNotificationPopup(PopupNotificationView popup)
        {
            if (popup == null) return null;

            if (this.bottomContainer.Content == null)
            {
                popup.NeedsBottomClearlance = true;
            }

            this.HideNotificationPopup();
            this.notificationPopupView = popup;
            this.baseRootGrid.Children.Add(this.notificationPopupView, 0, 2);

            this.baseRootGrid.RaiseChild(this.bottomContainer);
            this.baseRootGrid.RaiseChild(this.bottomBox);

            popup.Show(() =>
            {
                if (this.notificationPopupView == popup)
                {
                    this.notificationPopupView = null;
                }
                this.baseRootGrid.Children.Remove(popup);
            });

            return popup;
        }

        protected virtual void onBackNavigated(object sender, EventArgs e)
        {
            // By default pops the page without animation; subclasses override this to change what
            // back does.
            Navigation.PopAsync(false);
        }

        protected override bool OnBackButtonPressed()
        {
            onBackNavigated(this, new EventArgs());
            // Returning true marks the hardware back press as handled, so back always goes through
            // onBackNavigated.
            return true;
        }

        /// <summary>
        /// Lets other code trigger the same back handling as the hardware button.
        /// </summary>
        public void RaiseBackButtonPressed()
        {
            this.OnBackButtonPressed();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            try
            {
                base.OnSizeAllocated(width, height);

                // Make sure width > 0 and height > 0, for initilization process is usually depended on layout.
                if (!this.isInitialized && this.isAppeared && this.Width > 0.0 && this.Height > 0.0)
                {
                    this.isInitialized = true;
                    this.onInitilize();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// False while a modal is on top whose page is not this page's parent. Otherwise true when
        /// this page is at the top of the navigation stack, or when that stack is empty.
        /// </summary>
        protected bool isAppeared
        {
            get
            {
                var topModal = this.Navigation.ModalStack.LastOrDefault();
                if (topModal != null && topModal != this.Parent)
                {
                    return false; // Modal page popups up..
                }

                var topPage = this.Navigation.NavigationStack.LastOrDefault();
                // If nothing on stack stack. Then something wrong happend.
                return topPage == null || topPage == this;
            }
        }

        /// <summary>
        /// OnAppearing is async void. The logout check is awaited before anything else runs, and
        /// only happens while this page is the visible one.
        /// </summary>
        protected override async void OnAppearing()
        {
            if (this.isAppeared)
            {
                await this.checkShouldLogout();
            }

            try
            {
                PlatformService.SetScreenType(this.ScrrenType);
            }
            catch (Exception) { }

            base.OnAppearing();

            // A reopened page toggles the AlterColor effect off and on to reapply the status-bar
            // colour, then calls onReappearing and the device-security check.
            if (this.isInitialized)
            { // Reopend page.
                try
                {
                    if (DeviceInfoService.CanUseAiForms)
                    {
                        AiForms.Effects.AlterColor.SetOn(this, false);
                        AiForms.Effects.AlterColor.SetOn(this, true);
                    }
                }
                catch (Exception) { }

                this.onReappearing();
                await this.checkDeviceSecure();
            }
            else
            {
                // If the page has no size yet, initialization is left to OnSizeAllocated, and the
                // device-security check is not run on that path.
                if (this.Width > 0.0 && this.Height > 0.0)
                { // Make sure width > 0 and height > 0, for initilization process is usually depended on layout.
                    this.isInitialized = true;
                    this.onInitilize();
                    await this.checkDeviceSecure();
                }
            }

            // Each path is subscribed and then immediately given its current status, so a sync
            // already in progress shows its popup at once.
            foreach (var path in observeSyncPaths)
            {
                SyncUtil.SubscribeStatus(path, this, updateSyncStatus);
                updateSyncStatus(new SyncStatusArgs(path, SyncStatusContext.Instance[path]));
            }
            SyncUtil.SubscribeUpdate(SyncPaths.PopupNotifications, this, updatePopupNotification);
            // Applies the current notification right away instead of waiting for the next update.
            updatePopupNotification();
        }

        protected override void OnDisappearing()
        {
            // Removes the subscriptions made in OnAppearing, so a hidden page stops reacting to
            // sync and notification changes.
            foreach (var path in observeSyncPaths)
            {
                SyncUtil.UnsubscribeStatus(path, this);
            }
            SyncUtil.UnsubscribeUpdate(SyncPaths.PopupNotifications, this);

            base.OnDisappearing();
        }

        /// <summary>
        /// Only one status popup is shown at a time. While one is visible, new Accessing, Busy or
        /// Failed states are ignored. A None state closes only an AccessingPopup, and Busy and
        /// Failed popups close themselves after 5 seconds.
        /// </summary>
        void updateSyncStatus(SyncStatusArgs sync)
        {
            if (this.statusPopupView == null)
            {
                switch (sync.Status)
                {
                    case SyncStatus.Accessing:
                        // The AccessingPopup receives true only for the GeoLocation path.
                        this.ShowStatusPopup(new AccessingPopup(sync.Path == SyncPaths.GeoLocation));
                        break;
                    case SyncStatus.Busy:
                        this.ShowStatusPopup(new BusyPopup()).HideAfter(TimeSpan.FromSeconds(5));
                        break;
                    case SyncStatus.Failed:
                        this.ShowStatusPopup(new FailedPopup()).HideAfter(TimeSpan.FromSeconds(5));
                        break;
                }
            }
            else
            {
                if (sync.Status == SyncStatus.None)
                {
                    if (this.statusPopupView is AccessingPopup popup)
                    {
                        popup.Hide();
                    }
                }
            }
        }

        /// <summary>
        /// Tab badges are refreshed on every call. The popup is swapped only when the
        /// notification's Path changes: with last null and a new notification at path P, it shows;
        /// P again does nothing; a null notification hides the popup.
        /// </summary>
        protected virtual async void updatePopupNotification()
        {
            if (this.bottomContainer.Content is Components.TabBar tab)
            { // Badges of category of new notification updated.
                tab.UpdateState();
            }

            if (this.canDisplayPopupNotification)
            {
                var notification = PopupContext.Instance.CurrentNotification;
                if (!this.shouldDisplayPopupNotification(notification))
                {
                    return;
                }

                var last = this.currentNotification;
                // currentNotification is updated before the await below, so a second call during
                // CreateViewAsync compares against the new notification.
                this.currentNotification = notification;
                if (last?.Path != notification?.Path)
                {
                    if (last != null)
                    {
                        this.HideNotificationPopup();
                    }
                    // With popup notifications disabled in settings, the old popup is still hidden
                    // but no new one is shown.
                    if (notification != null && Repositories.Setting.Value.EnablePopupNotification)
                    {
                        this.ShowNotificationPopup(await notification.CreateViewAsync(this.navExec));
                    }
                }
            }
        }

        /// <summary>
        /// The base version shows an offline popup when notifications are allowed and there is no
        /// connection.
        /// </summary>
        protected virtual void onInitilize()
        {
            if (this.canDisplayPopupNotification)
            {
                // You are offline
                if (!CrossConnectivity.Current.IsConnected)
                {
                    // HideAfter returns the same view, which is then shown and closes after 3
                    // seconds.
                    ShowStatusPopup(new OfflinePopup().HideAfter(TimeSpan.FromSeconds(3)));
                }
            }
        }

        protected virtual void onReappearing()
        {
        }

        /// <summary>
        /// Resolves the sender's binding context with AvailableBindingContext and awaits action
        /// when it is a T; otherwise it awaits nocontextAction if one was given. A sender that is
        /// not a VisualElement does nothing.
        /// </summary>
        protected async Task withContentContext<T>(object sender, Func<T, Task> action, Func<Task> nocontextAction = null)
        {
            if (sender is VisualElement element)
            {
                var ctx = element.AvailableBindingContext();
                if (ctx is T bd)
                {
                    await action(bd);
                }
                else
                {
                    if (nocontextAction != null)
                    {
                        await nocontextAction.Invoke();
                    }
                }
            }
        }

        /// <summary>
        /// Synchronous counterpart of the overload above, with the same dispatch rules.
        /// </summary>
        protected void withContentContext<T>(object sender, Action<T> action, Action nocontextAction = null)
        {
            if (sender is VisualElement element)
            {
                var ctx = element.AvailableBindingContext();
                if (ctx is T bd)
                {
                    action(bd);
                }
                else
                {
                    nocontextAction?.Invoke();
                }
            }
        }

        /// <summary>
        /// Runs only after confirmation "X003". It sets the clear-data flag, marks the app
        /// uninitialized, stops periodic sync and empties the loading, download and synchronization
        /// queues. It then replaces the root with a new NavigationPage on SplashPage so startup
        /// runs again.
        /// </summary>
        protected async Task clearCachedData()
        {
            if (await DialogMessage.ShowSelection(this, "X003"))
            {
                await Repositories.SetClearNonprivateDataFlag();
                InitializationContext.isInitilized = false;
                InitializationContext.StopPeriodicSynchronization();
                LoadingScheduler.Instance.ClearQueues();
                DownloadScheduler.Instance.ClearQueues();
                SynchronizationScheduler.Instance.ClearQueues();
                Application.Current.MainPage = new NavigationPage(new SplashPage());
            }
        }
    }
}
