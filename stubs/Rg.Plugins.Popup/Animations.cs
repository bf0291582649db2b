// Stands in for Rg.Plugins.Popup's popup animations: IPopupAnimation and FadeAnimation, which fades the
// whole popup (HasBackgroundAnimation) or only its content in and out with Xamarin.Forms animations.
using System;
using System.Reflection;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Interfaces.Animations;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Interfaces.Animations
{
	public interface IPopupAnimation
	{
		void Preparing(View content, PopupPage page);
		void Disposing(View content, PopupPage page);
		Task Appearing(View content, PopupPage page);
		Task Disappearing(View content, PopupPage page);
	}
}

namespace Rg.Plugins.Popup.Animations
{
	public class FadeAnimation : IPopupAnimation
	{
		public uint DurationIn { get; set; } = 200;
		public uint DurationOut { get; set; } = 200;

		[TypeConverter(typeof(Rg.Plugins.Popup.Converters.TypeConverters.EasingTypeConverter))]
		public Easing EasingIn { get; set; } = Easing.Linear;

		[TypeConverter(typeof(Rg.Plugins.Popup.Converters.TypeConverters.EasingTypeConverter))]
		public Easing EasingOut { get; set; } = Easing.Linear;

		public bool HasBackgroundAnimation { get; set; } = true;

		VisualElement target(View content, PopupPage page) => HasBackgroundAnimation || content == null ? (VisualElement)page : content;

		public void Preparing(View content, PopupPage page) => target(content, page).Opacity = 0;

		public void Disposing(View content, PopupPage page) => target(content, page).Opacity = 1;

		public Task Appearing(View content, PopupPage page) => target(content, page).FadeTo(1, DurationIn, EasingIn);

		public Task Disappearing(View content, PopupPage page) => target(content, page).FadeTo(0, DurationOut, EasingOut);
	}
}

namespace Rg.Plugins.Popup.Converters.TypeConverters
{
	/// <summary>Reads an Easing from its name in Xamarin.Forms.Easing (e.g. "SinOut").</summary>
	public class EasingTypeConverter : TypeConverter
	{
		public override object ConvertFromInvariantString(string value)
		{
			var field = typeof(Easing).GetField(value?.Trim() ?? "", BindingFlags.Public | BindingFlags.Static);
			if (field == null)
				throw new InvalidOperationException($"Cannot convert \"{value}\" into {typeof(Easing)}");
			return field.GetValue(null);
		}
	}
}
