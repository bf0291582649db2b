/*
 * Registers the Android renderer for CusomListView and wires the native list's Scroll event and
 * the "UpdateScrollState" message to handlers of this renderer. On each element change it detaches
 * from the old element before attaching to the new one, so reusing a renderer does not stack
 * subscriptions.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Lip.Player.Views.Components;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(CusomListView), typeof(Lip.Player.Droid.Views.CustomListViewRenderer))]
namespace Lip.Player.Droid.Views
{
    public class CustomListViewRenderer : ListViewRenderer
    {
        public CustomListViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.ListView> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                Control.Scroll -= onScrolled;

                MessagingCenter.Unsubscribe<CusomListView>(this, "UpdateScrollState");
            }

            if (e.NewElement != null)
            {
                // The subscription is keyed on this renderer instance and accepts the message from
                // any CusomListView sender.
                MessagingCenter.Subscribe<CusomListView>(this, "UpdateScrollState", onUpdateScrollState);
                Control.Scroll += onScrolled;
            }
        }

        void onScrolled(object sender, AbsListView.ScrollEventArgs e)
        {
        }

        void onUpdateScrollState(CusomListView obj)
        {
        }
    }
}
