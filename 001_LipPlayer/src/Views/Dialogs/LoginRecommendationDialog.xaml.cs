/*
 * Modal popup that closes with a LoginRecommendationResult telling the caller whether the user
 * chose to sign up, log in or dismiss it; tapping the backdrop reports the same Closed result as
 * the close button.
 */
using System;
using System.Reactive.Disposables;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Animations;

using Lip.Player.Views.Components;

namespace Lip.Player.Views.Dialogs {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LoginRecommendationDialog : BaseModalDialog<LoginRecommendationResult> {
		/// <summary>
		/// Loads the compiled XAML layout for the dialog.
		/// </summary>
		public LoginRecommendationDialog() {
			InitializeComponent();
		}

		protected override bool OnBackgroundClicked() {
            Close(LoginRecommendationResult.Closed);
			return true;
		}

		private void onCloseClicked(object sender, EventArgs e) {
            Close(LoginRecommendationResult.Closed);
		}

		/// <summary>
		/// Signup and Login are the only results that carry a user choice.
		/// </summary>
		private void onSignup(object sender, EventArgs e) {
			Close(LoginRecommendationResult.Signup);
		}

		private void onLogin(object sender, EventArgs e) {
			Close(LoginRecommendationResult.Login);
		}
	}
}
