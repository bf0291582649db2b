// Stands in for Rg.Plugins.Popup's PopupPage: a page shown over the current page by PopupNavigation
// rather than by the navigation stacks. The platform's background tap and back press reach it through
// SendBackgroundClick and Popup.SendBackPressed.
using Rg.Plugins.Popup.Interfaces.Animations;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
	public class PopupPage : ContentPage
	{
		public static readonly BindableProperty IsAnimationEnabledProperty =
			BindableProperty.Create(nameof(IsAnimationEnabled), typeof(bool), typeof(PopupPage), true);

		public bool IsAnimationEnabled
		{
			get => (bool)GetValue(IsAnimationEnabledProperty);
			set => SetValue(IsAnimationEnabledProperty, value);
		}

		/// <summary>With no status or navigation bar on a headless screen, the padding is always zero.</summary>
		public static readonly BindableProperty HasSystemPaddingProperty =
			BindableProperty.Create(nameof(HasSystemPadding), typeof(bool), typeof(PopupPage), true);

		public bool HasSystemPadding
		{
			get => (bool)GetValue(HasSystemPaddingProperty);
			set => SetValue(HasSystemPaddingProperty, value);
		}

		public static readonly BindableProperty AnimationProperty =
			BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupPage));

		public IPopupAnimation Animation
		{
			get => (IPopupAnimation)GetValue(AnimationProperty);
			set => SetValue(AnimationProperty, value);
		}

		public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
			BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

		public bool CloseWhenBackgroundIsClicked
		{
			get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
			set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
		}

		/// <summary>True closes the popup after a tap on the background around its content.</summary>
		protected virtual bool OnBackgroundClicked() => CloseWhenBackgroundIsClicked;

		/// <summary>False lets the back press close the popup; true keeps it.</summary>
		protected override bool OnBackButtonPressed() => false;

		/// <summary>A tap on the background around the popup's content.</summary>
		public void SendBackgroundClick()
		{
			if (OnBackgroundClicked())
				PopupNavigation.Instance.RemovePageAsync(this);
		}
	}
}
