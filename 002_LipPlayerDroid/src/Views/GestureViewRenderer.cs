/*
 * Forwards raw touches on a GestureView's native view to the Forms element as down, up, move and
 * cancel events. Coordinates are converted from pixels to density-independent units. The handler
 * is attached when the renderer first gets an element and detached when its element is removed.
 */
using System;
using Android.Content;
using Android.Views;
using Lip.Player.Views.Components;
using Plugin.CurrentActivity;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(GestureView), typeof(Lip.Player.Droid.Views.GestureViewRenderer))]
namespace Lip.Player.Droid.Views
{
    public class GestureViewRenderer : ViewRenderer<GestureView, Android.Views.View>
    {
        public GestureViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<GestureView> e)
        {
            base.OnElementChanged(e);

            // Attachment depends on OldElement being null, so switching from one element to
            // another keeps the single existing handler.
            if (e.NewElement == null)          
                Touch -= HandleTouch;          

            if (e.OldElement == null)           
                Touch += HandleTouch;            
        }

        private void HandleTouch(object sender, View.TouchEventArgs e)
        {
            // Dividing by display density gives density-independent units: a touch at pixel x 300
            // on a density-3 screen reports x 100.
            float density = CrossCurrentActivity.Current.AppContext.Resources.DisplayMetrics.Density;
            float x = e.Event.GetX() / density;
            float y = e.Event.GetY() / density;

            switch (e.Event.Action)
            {
                case MotionEventActions.Down:
                    Element.RaiseDown(x, y);
                    break;
                case MotionEventActions.Up:
                    Element.RaiseUp(x, y);
                    break;
                case MotionEventActions.Move:
                    Element.RaiseMove(x, y);
                    break;
                case MotionEventActions.Cancel:
                    Element.RaiseCancel(x, y);
                    break;
                // A touch outside the view is reported to the element as a cancel.
                case MotionEventActions.Outside:
                    Element.RaiseCancel(x, y);
                    break;
            }

            // Every touch is consumed, including actions not matched above.
            e.Handled = true;
        }

        private void HandleGenericMotion(object sender, View.GenericMotionEventArgs e)
        {
        }
    }
}
