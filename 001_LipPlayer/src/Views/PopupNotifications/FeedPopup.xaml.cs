/*
 * A feed popup notification that slides up into place, opens the feeds page when tapped and
 * dismisses itself when dragged. Its Context gives the heights used by the bindings and as the
 * off-screen offset for the slide animations. Show and Hide animate TranslationY under one
 * animation name. NavExec must be set before a tap, because selected uses it unchecked.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using FFImageLoading.Forms;

using Lip.Player.Contexts;
using Lip.Player.Util;
using Lip.Player.Views.Pages.Root;

namespace Lip.Player.Views.PopupNotifications {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FeedPopup : PopupNotificationView {


        protected override PopupBindingContext popupBindingContext {
            get {
                return context;
            }
        }

       public new class Context : PopupBindingContext {

            public double ContentHeight {
                get {
                    return 56;
                }
            }

            public double DisplayHeight {
                get {
                    // The hidden offset: with a BottomClearance of 34 the popup sits 100 units
                    // below its resting place.
                    return 66 + BottomClearance;
                }
            }
        }

        Context context;

        NavigationCommandFacroy nav;
        public NavigationCommandFacroy NavExec {
            get {
                return this.nav;
            }
            set {
                if(Object.Equals(this.nav, value)) {
                    return;
                }
                this.nav = value;
                OnPropertyChanged();
            }
        }

        public FeedPopup() {
            // The context is assigned before InitializeComponent so XAML bindings resolve against
            // it, then assigned again in case the XAML set its own.
            BindingContext = context = new Context();
            InitializeComponent();
            BindingContext = context;

            var tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += (s, e) => { selected(); };

            var dragGesture = new PanGestureRecognizer();
            dragGesture.PanUpdated += (s, e) => {
                // Only rightward or downward drags past 40 units dismiss, since leftward or upward
                // totals are negative.
                if(e.TotalX > 40 || e.TotalY > 40) {
                    dismiss();
                }
            };

            touchView.GestureRecognizers.Add(tapGesture);
            touchView.GestureRecognizers.Add(dragGesture);
        }

        void dismiss() {
            PopupContext.Instance.DismissNotification(Path);
            Hide();
        }

        async void selected() {
            // The notification is removed from PopupContext before navigation starts.
            PopupContext.Instance.DismissNotification(Path);
            await NavExec.ExecuteAsync(async() => {
                await NavExec.Navigation.ReplaceAsRoot(new RootFeedsPage(), false);
            }, false);
        }
        
        public override PopupNotificationView Show(Action hiddenCallback = null) {
            this.hiddenCallback = hiddenCallback;
            // Slides from DisplayHeight down to 0, stepping every 16 ms.
            new Animation(v => {
                TranslationY = v;
            }, context.DisplayHeight, 0, ShowAnimationEasing)
            .Commit(this, "popupNotification", 16, (uint)ShowAnimationLength);
            return this;
        }

        public override PopupNotificationView Hide() {
            new Animation(v => {
                TranslationY = v;
            }, this.TranslationY, context.DisplayHeight, ShowAnimationEasing, () => {
                Parent = null;
                hiddenCallback?.Invoke();
            })
            .Commit(this, "popupNotification", 16, (uint)HideAnimationLength);
            return this;
        }

    }
}
