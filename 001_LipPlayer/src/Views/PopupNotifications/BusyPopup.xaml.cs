using System;
using System.Windows.Input;
using Lip.Player.Views.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.PopupNotifications
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BusyPopup
    : PopupNotificationView
    {
        /// <summary>
        /// Holds the Context created in the constructor; the base class reaches it through
        /// popupBindingContext.
        /// </summary>
        Context context;

        protected override PopupBindingContext popupBindingContext => context;

        public event EventHandler Clicked;

        ICommand clickedCommand;
        public ICommand ClickedCommand
        {
            get => clickedCommand;
            set
            {
                // Assigning the same command again returns early, so no PropertyChanged is raised.
                if (object.Equals(clickedCommand, value)) return;
                clickedCommand = value;
                OnPropertyChanged();
            }
        }

        public BusyPopup()
        {
            // The Context gets its own command, which runs the tap sequence; the view's
            // ClickedCommand is a separate, optional hook called from it.
            this.BindingContext = context = new Context
            {
                ClickedCommand = new Command(
                    () => {
                        // The popup hides first, then Clicked subscribers run, then ClickedCommand
                        // runs with this popup as its parameter, but only when it is set and
                        // CanExecute returns true.
                        Hide();
                        Clicked?.Invoke(this, new EventArgs());

                        if (ClickedCommand?.CanExecute(this) ?? false) {
                            ClickedCommand?.Execute(this);
                        }
                    }),
            };
            InitializeComponent();
            // Reassigned after InitializeComponent so the view ends bound to the same Context
            // instance.
            this.BindingContext = context;
        }

        public class Context
        : PopupBindingContext
        {
            public double Height => 36;

            /// <summary>
            /// The 18-unit gap is added to BottomClearance; a clearance of 20 gives a margin of 38.
            /// </summary>
            public double BottomMargin => 18 + BottomClearance;

            public Thickness Margin
                => new Thickness(0, 0, 0, BottomMargin);

            ICommand clickedCommand;
            public ICommand ClickedCommand
            {
                get => clickedCommand;
                set
                {
                    // Same guard as the outer property, so bindings only see real changes.
                    if (object.Equals(clickedCommand, value)) return;
                    clickedCommand = value;
                    RaisePropertyChanged(PropertyChangedArgs.ClickedCommand);
                }
            }
        }
    }
}
