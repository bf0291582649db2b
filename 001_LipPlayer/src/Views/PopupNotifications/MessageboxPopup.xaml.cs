/*
 * Shows a notification that slides up from below with the given title plus a fixed suffix. A tap
 * dismisses it and opens the messages modal over a settings root. A rightward or downward drag
 * beyond 40 units dismisses it without navigating. Show and Hide animate TranslationY between
 * Context.DisplayHeight and 0. Hide detaches the view and then runs the callback that Show stored.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Lip.Player.Util;
using Lip.Player.Contexts;
using Lip.Player.Views.Pages.Root;
using Lip.Player.Views.Modals;

namespace Lip.Player.Views.PopupNotifications
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessageboxPopup : PopupNotificationView
    {
        private Context context;

        /// <summary>
        /// The base class reaches the binding context through this override, which returns the same
        /// Context that is set as BindingContext.
        /// </summary>
        protected override PopupBindingContext popupBindingContext { get { return context; } }

        private NavigationCommandFacroy navExec;
        public NavigationCommandFacroy NavExec
        {
            get { return navExec; }
            // An equal value returns early, so no change notification is raised.
            set { if (Equals(navExec, value)) { return; } navExec = value; OnPropertyChanged(nameof(NavExec)); }
        }

        public MessageboxPopup(string title)
        {
            // Context is assigned before InitializeComponent so the XAML bindings resolve against
            // it when it loads.
            context = new Context { Title = title };
            BindingContext = context;

            InitializeComponent();

            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => { selected(); };
            var pan = new PanGestureRecognizer();
            // Only positive cumulative offsets over 40 count, so leftward or upward drags never
            // dismiss.
            pan.PanUpdated += (s, e) => { if (e.TotalX > 40 || e.TotalY > 40) { dismiss(); } };

            touchView.GestureRecognizers.Add(tap);
            touchView.GestureRecognizers.Add(pan);
        }

        void dismiss()
        {
            PopupContext.Instance.DismissNotification(this.Path);
            Hide();
        }

        async void selected()
        {
            PopupContext.Instance.DismissNotification(this.Path);
            // NavExec must be assigned before any tap, because selected uses it without a null
            // check.
            await this.NavExec.ExecuteAsync(async () => {
                await NavExec.Navigation.ReplaceRootAndCreateModal(new RootSettingsPage(), new MessagesNavigationPage(), false);
            }, false);
        }

        public override PopupNotificationView Show(Action hiddenCallback = null)
        {
            this.hiddenCallback = hiddenCallback;

            // Show and Hide share the animation name, so committing one replaces a running
            // instance of the other.
            var panelAnimation = new Animation(v => TranslationY = v, context.DisplayHeight, 0, this.ShowAnimationEasing);
            panelAnimation.Commit(
                this, "popupNotification", length: ShowAnimationLength,
                rate: 16);

            return this;
        }

        public override PopupNotificationView Hide()
        {
            var panelAnimation = new Animation(v => TranslationY = v, TranslationY, context.DisplayHeight, this.ShowAnimationEasing, () =>
            {
                // Clearing Parent removes the view once it has slid off, and only then does the
                // stored callback run.
                Parent = null;
                hiddenCallback?.Invoke();
            });
            panelAnimation.Commit(this, "popupNotification", length: HideAnimationLength, rate: 16);

            return this;
        }

        private void touchView_Tapped(object s, System.EventArgs e) { selected(); }
        private void touchView_PanUpdated(object s, PanUpdatedEventArgs e) { if (e.TotalX > 40 || e.TotalY > 40) { dismiss(); } }

        public class Context : PopupBindingContext
        {
            public double ContentHeight { get { return Height_Width; } }
            /// <summary>
            /// With a BottomClearance of 20, this gives 72 + 10 + 20 = 102.
            /// </summary>
            public double DisplayHeight { get { return Height_Width + 10 + this.BottomClearance; } }

            private string title;
            public string Title
            {
                get { return title; }
                // Text is derived from Title, so both raise change notifications.
                set { if (string.Equals(title, value, StringComparison.Ordinal)) { return; } title = value; OnPropertyChanged(nameof(Text)); OnPropertyChanged(nameof(Title)); }
            }

            public string Text { get { return Title + " があります"; } }
            private const int Height_Width = 72;
        }
    }
}
