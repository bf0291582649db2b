/*
 * Renders EmptyEntry on Android with a transparent background drawable in place of the native
 * background. It also gives the element negative top and bottom margins of 4 and 8.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Lip.Player.Views.Components.EmptyEntry), typeof(Lip.Player.Droid.Views.EmptyEntryRenderer))]
namespace Lip.Player.Droid.Views
{
    public class EmptyEntryRenderer : EntryRenderer
    {
        public EmptyEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if(Control != null)
            {
                var gd = new GradientDrawable();
                gd.SetColor((int)Android.Graphics.Color.Transparent);
                Control.SetBackground(gd);

                // This writes the Forms element's Margin and replaces any margin already set on
                // the element.
                Element.Margin = new Thickness(0, -4, 0, -8);
            }
        }
    }
}
