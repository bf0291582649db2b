/*
 * Redraws the native view of a BaseContentPage whenever a BaseContentPage sends the "Invalidate"
 * message through MessagingCenter. The subscription follows the element: it is dropped when an old
 * element is detached and taken when a new one is attached.
 */
using System;
using Android.Content;
using Lip.Player.Views.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(BaseContentPage), typeof(Lip.Player.Droid.Views.BaseContentPageRenderer))]
namespace Lip.Player.Droid.Views
{
    class BaseContentPageRenderer : PageRenderer
    {
        public BaseContentPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                MessagingCenter.Unsubscribe<BaseContentPage>(this, "Invalidate");
            }

            if (e.NewElement != null)
            {
                // The subscription is keyed on this renderer and is not filtered by sender, so an
                // "Invalidate" from any BaseContentPage redraws every subscribed renderer.
                MessagingCenter.Subscribe<BaseContentPage>(this, "Invalidate", invalidate);
            }
        }

        void invalidate(BaseContentPage sender)
        {
            try
            {
                // Any exception from the redraw is caught and ignored, so it never reaches the
                // message sender.
                Invalidate();
            }
            catch (Exception)
            {
            }
        }
    }
}
