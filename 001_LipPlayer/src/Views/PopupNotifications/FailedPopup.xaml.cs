/*
 * Shows a failure notification that slides up from below and, when tapped, slides back out,
 * detaches itself and reports the tap. The constructor puts a tap command into a Context binding
 * object. That command hides the popup, raises Clicked and then runs the popup's own
 * ClickedCommand. Show stores the callback that Hide runs when it finishes, and both animations
 * move TranslationY between zero and DisplayHeight.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.PopupNotifications
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FailedPopup : PopupNotificationView
    {
        /// <summary>
        /// Binding object handed to the base class through popupBindingContext; Show and Hide read
        /// its DisplayHeight.
        /// </summary>
        Context context;
        ICommand clickedCommand;

        protected override PopupBindingContext popupBindingContext => context;

        public event System.EventHandler Clicked;
        public ICommand ClickedCommand
        {
            get => clickedCommand;
            set
            {
                // Equal values return early, so assigning the same command again raises no
                // PropertyChanged.
                if(object.Equals(clickedCommand, value)) { return; }
                clickedCommand = value;
                OnPropertyChanged("ClickedCommand");
            }
        }

        public FailedPopup()
        {
            BindingContext = context = new Context
            {
                ClickedCommand = new Command(() =>
                {
                    Hide();
                    Clicked?.Invoke(this, new System.EventArgs());

                    // Inside this lambda ClickedCommand is the popup's own property, not
                    // Context's, so it runs after Hide has started and after the Clicked handlers,
                    // with the popup as parameter.
                    if(ClickedCommand?.CanExecute(this) ?? false)
                    {
                        ClickedCommand.Execute(this);
                    }
                }),
            };
            InitializeComponent();
            // Set again so that any BindingContext assigned while the XAML loads is replaced by
            // context.
            BindingContext = context;
        }

        public override PopupNotificationView Show(System.Action hiddenCallback = null)
        {
            this.hiddenCallback = hiddenCallback;
            // Slides from DisplayHeight down to zero, stepping every 16 ms; the stored
            // hiddenCallback runs at the end of Hide.
            var animation = new Animation(v => TranslationY = v, context.DisplayHeight, 0, ShowAnimationEasing);
            animation.Commit(this, "popupNotification", 16, ShowAnimationLength);
            return this;
        }

        public override PopupNotificationView Hide()
        {
            // Starts from the current TranslationY, so a tap during the show reverses from where
            // the popup is. It uses the same animation name as Show, so the running show animation
            // is replaced.
            // Forms runs only a child animation's own finished action, so the detach goes to Commit.
            var animation = new Animation(v => TranslationY = v, TranslationY, context.DisplayHeight, ShowAnimationEasing);
            animation.Commit(this, "popupNotification", 16, HideAnimationLength, finished: (v, cancelled) =>
            {
                Parent = null;
                hiddenCallback?.Invoke();
            });
            return this;
        }

        public class Context : PopupBindingContext
        {
            ICommand clickedCommand;

            public double ContentHeight => 56;
            /// <summary>
            /// Offset that fully hides the popup: the content height plus BottomClearance, so a
            /// clearance of 34 gives 90.
            /// </summary>
            public double DisplayHeight => 56 + BottomClearance;
            public ICommand ClickedCommand
            {
                get => clickedCommand;
                set
                {
                    if(object.Equals(clickedCommand, value)) { return; }
                    clickedCommand = value;
                    OnPropertyChanged(nameof(ClickedCommand));
                }
            }
        }
    }
}
