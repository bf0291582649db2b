/*
 * A popup that shows a status line: location lookup text when created with isGeolocation,
 * otherwise communicating text. Its binding context supplies a fixed height and a bottom margin
 * raised by the base's BottomClearance.
 */
using System;

using Lip.Player.Util;

using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.PopupNotifications
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AccessingPopup : PopupNotificationView
    {
        public class Context : PopupBindingContext
        {
            public double Height => 36;
            /// <summary>
            /// For example, a BottomClearance of 34 gives 52, which Margin uses as its bottom edge.
            /// </summary>
            public double BottomMargin => 18 + BottomClearance;
            public Xamarin.Forms.Thickness Margin => new Xamarin.Forms.Thickness(0, 0, 0, BottomMargin);
            string text = "";
            public string Text
            {
                get => text;
                set
                {
                    // Ordinal equality skips the change notification when the same text is set
                    // again.
                    if (string.Equals(text, value, StringComparison.Ordinal)) return;
                    text = value;
                    NotifyPropertyChanged(nameof(Text));
                }
            }
        }

        Context context;
        /// <summary>
        /// The base class reads the context through this override, so it must return the same
        /// instance the view binds to.
        /// </summary>
        protected override PopupBindingContext popupBindingContext => context;

		public AccessingPopup(bool isGeolocation = false)
		{
			// The context is assigned before InitializeComponent, so bindings created while the
			// XAML loads already find it.
			BindingContext = context = new Context
            {
                Text = isGeolocation ? "位置情報取得中" : "通信中",
            };
			InitializeComponent();

            BindingContext = context;
        }
	}
}
