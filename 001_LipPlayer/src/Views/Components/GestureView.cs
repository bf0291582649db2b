/*
 * Exposes touch down, move, up and cancel as events that carry a point. The Raise methods do
 * nothing besides invoking the matching event, so the events fire only when a caller invokes those
 * methods.
 */
using System;
using Xamarin.Forms;

namespace Lip.Player.Views.Components
{
    public class GestureView : ContentView
    {
        public event EventHandler<TouchEventArgs> TouchBegin;
        public event EventHandler<TouchEventArgs> TouchMove;
        public event EventHandler<TouchEventArgs> TouchEnd;
        public event EventHandler<TouchEventArgs> TouchCancel;

        public GestureView()
        {
        }

        public void RaiseDown(double x, double y)
        {
            TouchBegin?.Invoke(this, new TouchEventArgs(x, y));
        }

        public void RaiseMove(double x, double y)
        {
            TouchMove?.Invoke(this, new TouchEventArgs(x, y));
        }

        public void RaiseUp(double x, double y)
        {
            this.TouchEnd?.Invoke(this, new TouchEventArgs(x, y));
        }

        public void RaiseCancel(double x, double y)
        {
            this.TouchCancel?.Invoke(this, new TouchEventArgs(x, y));
        }

        /// <summary>
        /// Carries the touch point; the coordinates are set only by the two-value constructor and
        /// stay 0 with the empty one.
        /// </summary>
        public class TouchEventArgs : EventArgs
        {
            public double X { get; private set; }
            public double Y { get; private set; }

            public TouchEventArgs()
            {
            }

            public TouchEventArgs(double x, double y)
            {
                this.X = x;
                this.Y = y;
            }
        }
    }
}
