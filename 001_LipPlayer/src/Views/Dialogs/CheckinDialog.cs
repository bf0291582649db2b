/*
 * Shows a modal check-in popup for one event at one location area and records a local check-in
 * when the user confirms. The nested Context holds the event, area and busy flag that the XAML
 * binds to, and raises change notices for the derived display properties. When no area is passed
 * in, onInitilize looks for a checkable area near the device that matches the event and closes
 * with No if it finds none. The check-in command may play a sound or vibrate, saves the check-in
 * locally, refreshes popup areas, queues a high-priority history sync and closes with Completed.
 */
using Lip.Player.Contexts;
using Lip.Player.Model;
using Lip.Player.Services;
using Lip.Player.Synchronization;
using Lip.Player.Synchronization.Tasks;
using System;
using System.Linq;
using System.Reactive.Threading.Tasks;
using Lip.Player.Util;
using Lip.Player.Views.Pages;
using Plugin.SimpleAudioPlayer;
using Plugin.Vibrate;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckinDialog : BaseModalDialog<ModalDialogResult>
    {
        /// <summary>
        /// Binding source for the dialog; each setter returns early on an equal value so bindings
        /// are not refreshed needlessly.
        /// </summary>
        public class Context : BaseBindingContext
        {
            private CheckinAreaData _area;
            private EventData _eventData;
            private bool _isbusy;
            private System.Windows.Input.ICommand _checkinCommand;
            private System.Windows.Input.ICommand _hintCommand;
            public CheckinAreaData Area
            {
                get { return _area; }
                set
                {
                    if (Equals(value, _area)) return;
                    _area = value;
                    // LocationName is read through Area, so it must be re-announced whenever Area
                    // changes or the bound label keeps the old text.
                    OnPropertyChanged(nameof(LocationName));
                    OnPropertyChanged(nameof(Area));
                }
            }
            public EventData EventData
            {
                get { return _eventData; }
                set
                {
                    if (Equals(value, _eventData)) return;
                    _eventData = value;
                    // Image and EventName are derived from EventData and have no setters of their
                    // own, so they are notified here.
                    OnPropertyChanged(nameof(Image));
                    OnPropertyChanged(nameof(EventName));
                    OnPropertyChanged(nameof(EventData));
                }
            }
            public string Image
            {
                get { return EventData?.ThumbnailImage; }
            }
            public string EventName
            {
                get { return EventData?.Name; }
            }
            public string LocationName
            {
                get { return Area?.LocationName; }
            }
            public bool IsBusy
            {
                get { return _isbusy; }
                set
                {
                    if (_isbusy == value) return;
                    _isbusy = value;
                    // IsNotBusy is the negation of IsBusy, so both change together; this lets XAML
                    // enable controls without a converter.
                    OnPropertyChanged(nameof(IsNotBusy));
                    OnPropertyChanged(nameof(IsBusy));
                }
            }
            public bool IsNotBusy
            {
                get { return !IsBusy; }
            }
            public System.Windows.Input.ICommand CheckinCommand
            {
                get { return _checkinCommand; }
                set
                {
                    if (Equals(value, _checkinCommand)) return;
                    _checkinCommand = value;
                    OnPropertyChanged(nameof(CheckinCommand));
                }
            }
            public System.Windows.Input.ICommand HintCommand
            {
                get { return _hintCommand; }
                set
                {
                    if (Equals(value, _hintCommand)) return;
                    _hintCommand = value;
                    OnPropertyChanged(nameof(HintCommand));
                }
            }
        }
        private Context context;
        //
        // Constructor
        //
        public CheckinDialog(EventData eventData = null, CheckinAreaData area = null)
        {
            // The commands capture this dialog, so Navigation and checkin() act on the instance
            // that owns the context.
            context = new Context {
                Area = area,
                EventData = eventData,
                HintCommand = new Command(async () => {
                    var hintDialog = new CheckinHintDialog();
                    await Navigation.PushPopupAsync(hintDialog);
                    // Waits until the hint popup finishes, so the command's task ends only after
                    // the hint is dismissed.
                    await hintDialog.ToTask();
                }),
                CheckinCommand = new Command(async () => {
                    await checkin();
                })
            };
            // Assigned before InitializeComponent so bindings resolve while the XAML loads, and
            // again afterwards so the context stays in place even if the XAML sets its own.
            BindingContext = context;
            InitializeComponent();
            BindingContext = context;
        }
        protected override bool ApplySkin => true;
        protected override bool OnBackgroundClicked()
        {
            // チェックインダイアログでは背景タップでのダイアログクローズをサポートしない
            return false;
        }
        private async void onCloseClicked(object sender, EventArgs e)
        {
            await Close(ModalDialogResult.Closed);
        }
        protected override async void onInitilize()
        {
            base.onInitilize();
            // Without a preset area one must be found from the current location before check-in
            // can work.
            if (context.Area == null)
            {
                try
                {
                    context.IsBusy = true;
                    if (!await findCheckableArea())
                    {
                        // No means no matching area was found or location was unavailable.
                        await Close(ModalDialogResult.No);
                    }
                    context.IsBusy = false;
                }
                catch (Exception e)
                {
                    // Any failure during the search is reported with an alert, and the dialog then
                    // closes with Closed instead of No.
                    e.error();
                    await DialogMessage.ShowAlert(this, "X001", null);
                    await Close(ModalDialogResult.Closed);
                }
            }
            else
            {
                // With an area already given, notifications for that area's repository are
                // suppressed while the dialog is shown.
                var repo = await Repositories.GetOrCreate(context.Area);
                await repo.SuppressNotification();
                context.IsBusy = false;
            }
        }
        //
        // Helper methods
        //
        private async System.Threading.Tasks.Task<bool> findCheckableArea()
        {
            // ロケーション権限・GPSの状態をチェック //
            if (!GeolocationContext.LocationAvailable || !await GeolocationContext.CheckLocationPermission())
            {
                // Returning false makes onInitilize close the dialog with No after this alert.
                await DialogMessage.ShowAlert(this, "A011", null);
                return false;
            }
            // The order matters: the location is refreshed first, available areas are then loaded
            // for it, and checkable areas are computed from both.
            await GeolocationContext.Instance.UpdateCurrentLocation(true);
            await GeolocationContext.Instance.UpdateAvailableAreas();
            GeolocationContext.Instance.UpdateCheckableAreas();
            await PopupContext.Instance.UpdateAreas(true);
            // The first checkable area with the same EventID is taken. If EventData is null this
            // throws, and onInitilize reports it as an error.
            var area = GeolocationContext.Instance.CheckableAreas.FirstOrDefault(ca => ca.EventID == context.EventData.EventID);
            if (area != null)
            {
                context.Area = area;
                return true;
            }
            return false;
        }
        private async System.Threading.Tasks.Task checkin()
        {
            // Closing with NeedsAccount leaves sign-in to the caller; the busy flag is never set
            // on this path.
            if (!Repositories.IsLoggedIn)
            {
                await Close(ModalDialogResult.NeedsAccount);
                return;
            }
            context.IsBusy = true;
            try
            {
                // A missing setting counts as disabled, so sound and vibration are opt-in.
                if (Repositories.Setting.Value?.EnableSound ?? false)
                {
                    // If the sound resource cannot be found, the check-in goes ahead silently.
                    var adCustomResource = ContentRouterFactory.SoundRouter.GetContent("sounds/checkin.mp3");
                    if (adCustomResource != null)
                    {
                        CrossSimpleAudioPlayer.Current.Load(adCustomResource.Stream);
                        CrossSimpleAudioPlayer.Current.Loop = false;
                        CrossSimpleAudioPlayer.Current.Play();
                    }
                }
                if (Repositories.Setting.Value?.EnableVibration ?? false)
                {
                    if (CrossVibrate.Current?.CanVibrate ?? false)
                    {
                        CrossVibrate.Current.Vibration(TimeSpan.FromSeconds(1));
                    }
                }
                // The check-in is stored locally first; the server copy is handled by the queued
                // sync task below.
                await Repositories.CheckinAsLocal(context.Area);
                await PopupContext.Instance.UpdateAreas(false);
            }
            catch (Exception e)
            {
                e.error();
                await DialogMessage.ShowAlert(this, "X001", null);
                // On failure the dialog stays open with the busy flag cleared, so the user can try
                // again.
                context.IsBusy = false;
                return;
            }
            // The sync is queued only after the local save succeeded; a zero SyncSpan with High
            // priority asks for it to run as soon as possible.
            context.IsBusy = false;
            // ここでSyncTaskを発行する    
            SynchronizationTaskUtil.Enqueue(
                new CheckinHistoriesSyncTask { SyncSpan = TimeSpan.Zero },
                QueuePriority.High
            );
            await Close(ModalDialogResult.Completed);
        }
    }
}
