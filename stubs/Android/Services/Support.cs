// Stands in for Xamarin.Android.Support.Compat's NotificationCompat.Builder: it builds the
// Android.App.Notification the notification manager stand-in keeps.
using Android.App;
using Android.Content;
using Android.Graphics;

namespace Android.Support.V4.App
{
	public static class NotificationCompat
	{
		public class Builder : Java.Lang.Object
		{
			readonly Notification notification = new Notification ();

			public Builder (Context context, string channelId)
			{
				notification.ChannelId = channelId;
			}

			public Builder SetContentIntent (PendingIntent intent)
			{
				notification.ContentIntent = intent;
				return this;
			}

			public Builder SetContentTitle (string title)
			{
				notification.Extras.PutString (Notification.ExtraTitle, title);
				return this;
			}

			public Builder SetContentText (string text)
			{
				notification.Extras.PutString (Notification.ExtraText, text);
				return this;
			}

			public Builder SetLargeIcon (Bitmap icon)
			{
				notification.LargeIcon = icon;
				return this;
			}

			public Builder SetSmallIcon (int icon)
			{
				notification.Icon = icon;
				return this;
			}

			public Builder SetDefaults (int defaults)
			{
				notification.Defaults = defaults;
				return this;
			}

			public Notification Build () => notification;
		}
	}
}
