/*
 * Shows a confirmation popup whose nested binding context holds a toggle flag and three commands.
 * Toggling flips Remind, cancel closes with No, and execute, when Remind is on, sets
 * PreventAirDownload to false in the settings before closing with Yes. Tapping the background or
 * the close button closes with Closed.
 */
using System;
using static Lip.Player.Model.Repositories;
using Lip.Player.Views.Pages;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Dialogs {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AirDownloadNoticeDialog : BaseModalDialog<ModalDialogResult> {
		protected override bool ApplySkin => true;

		private Context context;

		public AirDownloadNoticeDialog() {
			this.context = new Context {
				ToggleCheckCommand = new Command(()=>{
					// The lambdas read the context field, which is already assigned by the time
					// any command can run.
					context.Remind = !context.Remind;
				}),
				CancelCommand = new Command(async ()=>{
					await Close(ModalDialogResult.No);
				}),
				ExecuteCommand = new Command(async ()=>{
					if(context.Remind){
						// Update takes a function that edits and returns the settings data; with
						// Remind off the stored setting stays unchanged.
						await Setting.Update(data =>{
							data.PreventAirDownload = false;
							return data;
						});
					}
					await Close(ModalDialogResult.Yes);
				})
			};
			BindingContext = context;
			
			InitializeComponent ();

			// Assigned again after InitializeComponent so the bindings use this context even if
			// the loaded markup set its own.
			BindingContext = context;
		}

		protected override bool OnBackgroundClicked() {
			Close(ModalDialogResult.Closed);
			return true;
		}

		void onCloseClicked(object sender, EventArgs e) {
			Close(ModalDialogResult.Closed);
		}
		
		
		public class Context : BaseBindingContext {
			public bool Remind {get{return remind;} set{if(remind == value)return;remind = value;OnPropertyChanged(nameof(Remind));}}
			private bool remind;

			public System.Windows.Input.ICommand ToggleCheckCommand {get{return toggleCheckCommand;} set{if(Equals(toggleCheckCommand , value))return;toggleCheckCommand = value;OnPropertyChanged(nameof(ToggleCheckCommand));}}private System.Windows.Input.ICommand toggleCheckCommand;
			public System.Windows.Input.ICommand CancelCommand {get{return cancelCommand;} set{if(Equals(cancelCommand , value))return;cancelCommand = value;OnPropertyChanged(nameof(CancelCommand));}}private System.Windows.Input.ICommand cancelCommand;
			public System.Windows.Input.ICommand ExecuteCommand {get{return executeCommand;} set{if(Equals(executeCommand , value))return;executeCommand = value;OnPropertyChanged(nameof(ExecuteCommand));}}private System.Windows.Input.ICommand executeCommand;
		}
	}
}
