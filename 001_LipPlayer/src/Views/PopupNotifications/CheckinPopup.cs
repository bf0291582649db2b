/*
 * Shows a check-in notification that slides up from the bottom of the screen and reacts to touch:
 * a tap starts the check-in flow, and a drag past 40 units right or down dismisses it. The nested
 * Context holds the area and event being shown and supplies the popup height that both animations
 * use as their off-screen offset. The check-in dialog is reopened after each login or signup
 * detour for as long as it reports that an account is needed. A completed check-in replaces the
 * navigation root and opens that event's detail page through NavExec, so NavExec must be set
 * before that point.
 */
using Lip.Player.Contexts;
using Lip.Player.Model;
using static Lip.Player.Model.Repositories;
using Lip.Player.Util;
using Lip.Player.Views.Dialogs;
using Lip.Player.Views.Modals;
using Lip.Player.Views.Pages;
using Lip.Player.Views.Pages.Root;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.PopupNotifications
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckinPopup : PopupNotificationView
    {
        /// <summary>
        /// Created once in the constructor and never replaced; bindings, animations and dialogs all
        /// read it.
        /// </summary>
        private Context context;

        protected override PopupBindingContext popupBindingContext
        {
            get { return context; }
        }

        private Util.NavigationCommandFacroy navExec;
        public Util.NavigationCommandFacroy NavExec
        {
            get { return navExec; }
            set
            {
                // Assigning the same factory again raises no property-changed notification.
                if (Equals(navExec, value)) return;
                navExec = value;
                OnPropertyChanged(nameof(NavExec));
            }
        }

        public CheckinPopup(CheckinAreaData area = null, EventData eventData = null)
        {
            context = new Context
            {
                Area = area,
                EventData = eventData,
            };
            BindingContext = context;

            InitializeComponent();

            BindingContext = context;
            var tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += (s, e) => selected();

            var pgr = new PanGestureRecognizer();
            pgr.PanUpdated += (s, e) =>
            {
                // TotalX and TotalY are positive only for rightward and downward drags. For
                // example, a 50-unit swipe down dismisses, while a 50-unit swipe up or left does
                // not.
                if (e.TotalX > 40 || e.TotalY > 40) dismiss();
            };

            touchView.GestureRecognizers.Add(tapGesture);
            touchView.GestureRecognizers.Add(pgr);
        }

        void dismiss()
        {
            // Dismisses this notification's Path through the shared PopupContext, then runs the
            // hide animation.
            PopupContext.Instance.DismissNotification(Path);
            Hide();
        }

        async void selected()
        {
            ModalDialogResult result;
            // Each pass waits for one dialog result. Only NeedsAccount leads to another pass,
            // after the login or signup detour.
            while (true)
            {
                var dialog = new CheckinDialog(context.EventData, context.Area);
                await Navigation.PushPopupAsync(dialog);
                result = await dialog.ToTask();
                // Waits Const.DialogWaitTime before the next popup or modal is pushed.
                await Task.Delay(Const.DialogWaitTime);

                if (result != ModalDialogResult.NeedsAccount)
                {
                    break;
                }

                var loginRecommendationDialog = new LoginRecommendationDialog();
                await Navigation.PushPopupAsync(loginRecommendationDialog);
                var resultLogin = await loginRecommendationDialog.ToTask();

                // A recommendation result other than Login or Signup skips both branches, and the
                // loop reopens the check-in dialog.
                LicenseAgreementNavigationPage licensePage;
                if (resultLogin == LoginRecommendationResult.Login)
                {
                    // Only a stored agreed license version below 300 shows the license agreement
                    // first. Canceling it ends the whole flow without dismissing the notification.
                    if (Setting.Value.AgreedLicenseVersion < 300L)
                    {
                        licensePage = new LicenseAgreementNavigationPage();
                        await Navigation.PushModalAsync(licensePage, false);
                        if (await licensePage.ToTask() == ModalResult.Canceled)
                        {
                            return;
                        }
                        await Task.Delay(Const.DialogWaitTime);
                    }

                    var loginModal = new LoginModalNavigationPage();
                    await Navigation.PushModalAsync(loginModal);
                    // The login outcome is not checked; the loop reopens the check-in dialog
                    // whatever it was.
                    await loginModal.ToTask();
                }
                else if (resultLogin == LoginRecommendationResult.Signup)
                {
                    if (Setting.Value.AgreedLicenseVersion < 300L)
                    {
                        licensePage = new LicenseAgreementNavigationPage();
                        await Navigation.PushModalAsync(licensePage, false);
                        if (await licensePage.ToTask() == ModalResult.Canceled)
                        {
                            return;
                        }
                        await Task.Delay(Const.DialogWaitTime);
                    }

                    var signupModal = new SignupModalNavigationPage();
                    await Navigation.PushModalAsync(signupModal);
                    // As with login, the loop then reopens the check-in dialog.
                    await signupModal.ToTask();
                }
            }

            // Dismisses through PopupContext only; unlike dismiss(), this path does not call Hide.
            PopupContext.Instance.DismissNotification(Path);
            if (result == ModalDialogResult.Completed)
            {
                await NavExec.Navigation.ReplaceRootAndPush(new RootMyeventsPage(), new EventDetailPage(context.EventData));
            }
        }

        public override PopupNotificationView Show(Action hiddenCallback = null)
        {
            this.hiddenCallback = hiddenCallback;
            // Animates TranslationY from DisplayHeight, just below the screen, to 0. The animation
            // ticks every 16 ms under the name "popupNotification".
            new Animation(
                (v) => this.TranslationY = v,
                context.DisplayHeight, 0, ShowAnimationEasing)
                .Commit(this, "popupNotification", 16, ShowAnimationLength);
            return this;
        }

        public override PopupNotificationView Hide()
        {
            // Starts from the current TranslationY, so a hide that begins mid-show moves on from
            // wherever the popup is. Sharing the animation name with Show replaces a running show
            // animation.
            new Animation(
                (v) => this.TranslationY = v,
                this.TranslationY, context.DisplayHeight, ShowAnimationEasing,
                () => {
                    // Once off-screen, the view is detached from its parent, and then the callback
                    // given to Show runs.
                    this.Parent = null;
                    hiddenCallback?.Invoke();
                })
                .Commit(this, "popupNotification", 16, HideAnimationLength);
            return this;
        }

        public class Context: PopupBindingContext
        {
            public double ContentHeight { get { return 72.0; } }
            /// <summary>
            /// For example, with a BottomClearance of 34, DisplayHeight is 72 + 34 + 10 = 116.
            /// </summary>
            public double DisplayHeight { get { return ContentHeight + BottomClearance + 10.0; } }

            private CheckinAreaData area;
            public CheckinAreaData Area
            {
                #region
                get { return area; }
                set
                { if (Equals(area, value)) return;
                    area = value;
                    changed(zh.Area);
                }
                #endregion
            }

            private EventData eventData;
            public EventData EventData
            {
                #region
                get { return eventData; }
                set
                { if (Equals(eventData, value)) return;
                    eventData = value;
                    // Thumbnail and EventName are computed from EventData, so their change
                    // notifications are raised here as well.
                    changed(zh.Thumbnail);
                    changed(zh.EventName);
                    changed(zh.EventData);
                }
                #endregion
            }

            /// <summary>
            /// Null when no event data was given.
            /// </summary>
            public string Thumbnail { get { return EventData?.ThumbnailImage; } }

            public string EventName { get { return EventData?.Name; } }
        }
    }
}
