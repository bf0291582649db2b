using System;
using Xamarin.Forms;

namespace Lip.Player.Views.Components
{
    public class CusomListView : ListView
    {
        public CusomListView()
        {
            // Starts as a 1x1 viewport over 1x1 content so the normalized values are defined (0/1
            // = 0, 1/1 = 1) before the first scroll report.
            Position = new ScrollPosition(0, 0, 1, 1, 1, 1);
        }

        private ScrollPosition _position;
        public ScrollPosition Position
        {
            get { return _position; }
            private set
            {
                // ScrollPosition does not override Equals, so this is reference equality. Only the
                // same instance passed again is skipped.
                if (Equals(_position, value))
                {
                    return;
                }
                _position = value;
                OnPropertyChanged();
            }
        }

        public event EventHandler<ScrollPosition> Scrolled;
        public void RaiseScrolled(ScrollPosition arg)
        {
            // Position is updated at once on the calling thread. Handlers run later on the main
            // thread and receive arg, which may no longer be the latest Position.
            Position = arg;
            Device.BeginInvokeOnMainThread(() => Scrolled?.Invoke(this, arg));
        }

        public void UpdateScrollState()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Subscribers receive this control as the sender and match on the
                // "UpdateScrollState" key.
                MessagingCenter.Send(this, "UpdateScrollState");
            });
        }

        /// <summary>
        /// Represents normalized values referenced to a viewport.
        /// </summary>
        public class ScrollPosition : EventArgs
        {
            /// <summary>
            /// The vertical scroll offset.
            /// </summary>
            public double OffsetY { get; }
            /// <summary>
            /// The horizontal scroll offset.
            /// </summary>
            public double OffsetX { get; }
            /// <summary>
            /// The content view height.
            /// </summary>
            public double ContentHeight { get; }
            /// <summary>
            /// The content view width.
            /// </summary>
            public double ContentWidth { get; }
            /// <summary>
            /// The viewport height.
            /// </summary>
            public double ViewHeight { get; }
            /// <summary>
            /// The viewport width.
            /// </summary>
            public double ViewWidth { get; }

            /// <summary>
            /// Create a new ScrollPosition.
            /// </summary>
            /// <param name="ox">Horizontal scroll offset.</param>
            /// <param name="oy">Vertical scroll offset.</param>
            /// <param name="cw">Content width.</param>
            /// <param name="ch">Content height.</param>
            /// <param name="vw">Viewport width.</param>
            /// <param name="vh">Viewport height.</param>
            public ScrollPosition(double ox, double oy, double cw, double ch, double vw, double vh)
            {
                // Content smaller than the viewport is stretched to it, so normalized view sizes
                // never exceed 1. With vw 300 and cw 200, cw becomes 300 and NormalizedViewWidth
                // is 1.
                if (cw < vw)
                {
                    cw = vw;
                }

                if (ch < vh)
                {
                    ch = vh;
                }

                // With oy 500, ch 2000 and vh 400, NormalizedOffsetY is 0.25 and
                // NormalizedViewHeight is 0.2. If content and viewport are both 0, the normalized
                // values are NaN.
                OffsetX = ox;
                OffsetY = oy;
                ContentWidth = cw;
                ContentHeight = ch;
                ViewWidth = vw;
                ViewHeight = vh;
            }

            /// <summary>
            /// X position where viewport in content (normalized offset).
            /// </summary>
            public double NormalizedOffsetX => OffsetX / ContentWidth;
            /// <summary>
            /// Y position where viewport in content (normalized offset).
            /// </summary>
            public double NormalizedOffsetY => OffsetY / ContentHeight;
            /// <summary>
            /// The width span of viewport against content.
            /// </summary>
            public double NormalizedViewWidth => ViewWidth / ContentWidth;
            /// <summary>
            /// The height span of viewport against content.
            /// </summary>
            public double NormalizedViewHeight => ViewHeight / ContentHeight;
        }

    }
}
