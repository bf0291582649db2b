/*
 * Defines a fixed-height popup whose nested Context is both the XAML binding context and the state
 * the base view animates.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.PopupNotifications
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfflinePopup : PopupNotificationView
    {
        Context context;
        protected override PopupBindingContext popupBindingContext => context;

        public OfflinePopup()
        {
            // The context is assigned before InitializeComponent, so XAML bindings have it from
            // the start.
            BindingContext = context = new Context();
            InitializeComponent();
        }

        public class Context : PopupBindingContext
        {
            public double ContentHeight => 56;
            /// <summary>
            /// With the flag set and a clearance of 34 this gives 56 + 34 = 90; without the flag it
            /// gives 56.
            /// </summary>
            public double DisplayHeight => ContentHeight + (NeedsBottomClearlance ? BottomClearance : 0);
        }
    }
}
