/*
 * Modal page for searching channels by text and opening a chosen result in a web page. The
 * constructor puts the search and clear commands on a binding Context before the XAML loads. The
 * search command stores the returned list in Channels and the query in SearchedWord. Context
 * derives its empty, not-found and found flags from those two values.
 */
using Lip.Player.api;
using Lip.Player.Util;
using Lip.Player.Views.Components;
using Lip.Player.Views.Pages;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Lip.Player.api.SearchChannels;

namespace Lip.Player.Views.Modals.Channels
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AddChannelPage : BaseModalPage<ModalResult>
	{
		protected override Pages.BaseBindingContext BaseContext => context;
		Context context = new Context();

		public AddChannelPage()
		{
			// The request runs behind a wait indicator. SearchedWord is set only after a
			// successful response. On either failure it is cleared while the previous Channels
			// stay, so with an empty list the page reads as not searched rather than not found.
			context.SearchCommand = new Command(async () =>
			{
				try
				{
					var res = await Dialogs.WaitIndicator.ShowWith(Navigation, SearchChannels.RequestAsync(context.SearchText));
					context.Channels = res.Content.Channels;
					context.SearchedWord = context.SearchText;
				}
				catch (RestNoNetworkException)
				{
					await DialogMessage.ShowAlert(this, "X002");
					context.SearchedWord = null;
				}
				catch (Exception ex)
				{
					_ = ex;
					await DialogMessage.ShowAlert(this, "X001");
					context.SearchedWord = null;
				}
			});

			context.CloseSearchCommand = new Command(() =>
			{
				context.SearchText = null;
				context.SearchedWord = null;
				// Resets to an empty list instead of null. Either way ChannelsCount yields 0 and
				// NotSearched becomes true.
				context.Channels = new List<Channel>();
			});

			InitializeComponent();
			initilizeStatusBar();
		}

		/// <summary>
		/// Back navigation closes the modal with the Closed result.
		/// </summary>
		protected override void onBackNavigated(object sender, EventArgs e) => Close(ModalResult.Closed);

		private async void onChannelClicked(object sender, EventArgs e)
		{
			await withContentContext<Channel>(sender, async ctx =>
			{
				try
				{
					// An invalid Url makes the Uri constructor throw, which is caught below like a
					// failed push.
					await navExec.PushAsync(() => new AddChannelWebPage(new Uri(ctx.Url)), false, false);
				}
				catch (Exception ex)
				{
					ex.error();
					await DialogMessage.ShowAlert(this, "X001");
				}
			});
		}

		public class Context : BaseBindingContext
		{
			public ICommand SearchCommand
			{
				get => _SearchCommand;
				set
				{
					if (Equals(_SearchCommand, value)) return;
					_SearchCommand = value;
					OnPropertyChanged(nameof(SearchCommand));
				}
			}
			private ICommand _SearchCommand;

			public ICommand CloseSearchCommand
			{
				get => _CloseSearchCommand;
				set
				{
					if (Equals(_CloseSearchCommand, value)) return;
					_CloseSearchCommand = value;
					OnPropertyChanged(nameof(CloseSearchCommand));
				}
			}
			private ICommand _CloseSearchCommand;

			public string SearchText
			{
				get => _SearchText;
				set
				{
					if (string.Equals(_SearchText, value, StringComparison.Ordinal)) return;
					_SearchText = value;
					OnPropertyChanged(nameof(SearchText));
				}
			}
			private string _SearchText;


			public string SearchedWord
			{
				get => _SearchedWord;
				set
				{
					if (string.Equals(_SearchedWord, value, StringComparison.Ordinal)) return;
					_SearchedWord = value;
					// The derived flags read SearchedWord, so they are re-announced whenever it
					// changes.
					OnPropertyChanged(nameof(NotSearched));
					OnPropertyChanged(nameof(ChannelsNotFound));
					OnPropertyChanged(nameof(SearchedWord));
				}
			}
			private string _SearchedWord;

			public List<Channel> Channels
			{
				get => _Channels;
				set
				{
					if (Equals(_Channels, value)) return;
					_Channels = value;
					// Every property computed from Channels is notified so bindings refresh
					// together.
					OnPropertyChanged(nameof(ChannelsCount));
					OnPropertyChanged(nameof(NotSearched));
					OnPropertyChanged(nameof(ChannelsNotFound));
					OnPropertyChanged(nameof(ChannelsFound));
					OnPropertyChanged(nameof(Channels));
				}
			}
			private List<Channel> _Channels;

			/// <summary>
			/// A null list counts as 0. For example, with Channels empty and SearchedWord "abc",
			/// ChannelsNotFound is true and NotSearched is false.
			/// </summary>
			public int ChannelsCount => Channels?.Count ?? 0;
			public bool NotSearched => ChannelsCount == 0 && string.IsNullOrWhiteSpace(SearchedWord);
			public bool ChannelsNotFound => ChannelsCount == 0 && !string.IsNullOrWhiteSpace(SearchedWord);
			public bool ChannelsFound => ChannelsCount > 0;
		}
	}
}
