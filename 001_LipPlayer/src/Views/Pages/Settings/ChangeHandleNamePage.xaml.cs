using System;
using System.ComponentModel;
using System.Windows.Input;
using Lip.Player.api;
using Lip.Player.Model;
using Lip.Player.Util;
using Lip.Player.Views.Dialogs;
using Lip.Player.Views.Modals;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Pages.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangeHandleNamePage : BaseModalPage<ModalResult>
    {
        /// <summary>
        /// Serves as the page's BaseContext, and the constructor reads HandleName from this same
        /// instance when the command runs.
        /// </summary>
        private readonly ChangeHandleNamePage.Context context = new ChangeHandleNamePage.Context();

        protected override BaseBindingContext BaseContext
        {
            get
            {
                return context;
            }
        }

        public ChangeHandleNamePage()
        {
            context.ExecuteCommand = base.navExec.Create(async delegate
            {
                await WaitIndicator.ShowWith(navExec.Navigation, async delegate
                {
                    // Lets the user change their handle name in a modal page. A Context object
                    // holds the typed name and the command, and running that command shows a wait
                    // indicator while it checks the name, sends it to the server and then writes
                    // it into the stored credential. Blank input, or a name outside 1 to 20
                    // characters, stops with an alert before any request is made. A successful
                    // change shows an alert and closes the modal with Completed.
                    string handleName = context.HandleName;
                    // This whitespace check also guarantees HandleName is non-null before Validate
                    // reads its Length.
                    if (string.IsNullOrWhiteSpace(handleName))
                    {
                        await DialogMessage.ShowAlert(base.navExec.Page, "B009", null);
                    }
                    else
                    {
                        // Leading or trailing spaces are counted, so a 21-character name fails
                        // here even if some of those characters are spaces.
                        if (!context.Validate())
                        {
                            await DialogMessage.ShowAlert(base.navExec.Page, "G002", null);
                        }
                        else
                        {
                            try
                            {
                                // The stored credential is changed only after the request returns;
                                // if it throws, the local nickname stays as it was.
                                await ChangeNickname.RequestAsync(handleName);
                                CredentialData credential = Repositories.Credential.Value;
                                credential.Nickname = handleName;
                                await Repositories.Credential.StoreAsync(credential);
                                await DialogMessage.ShowAlert(base.navExec.Page, "G013", null);
                                // Reached only after the alert is dismissed, so the modal closes
                                // after the user has seen it.
                                base.Close(ModalResult.Completed);
                            }
                            catch (RestInvalidException)
                            {
                                // A RestInvalidException from the request shows the same alert as
                                // a blank name.
                                await DialogMessage.ShowAlert(base.navExec.Page, "B009", null);
                            }
                            catch (Exception ex)
                            {
                                ex.error("D:\\workspace\\mobile player\\live-innovation-project.mobile 2\\Lip.Player\\Views\\Pages\\Settings\\ChangeHandleNamePage.xaml.cs", 61, ".ctor");
                                // Any other failure shows a generic alert and leaves the modal
                                // open so the user can retry.
                                await DialogMessage.ShowAlert(base.navExec.Page, "X001", null);
                            }
                        }
                    }
                });
            }, false);
            this.InitializeComponent();
            this.initilizeStatusBar();
        }

        public class Context : BaseBindingContext
        {
            private ICommand executeCommand;

            private string handleName;

            public ICommand ExecuteCommand
            {
                get
                {
                    return this.executeCommand;
                }
                set
                {
                    if (object.Equals(this.executeCommand, value))
                    {
                        return;
                    }
                    this.executeCommand = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ExecuteCommand)));
                }
            }

            public string HandleName
            {
                get
                {
                    return this.handleName;
                }
                set
                {
                    // An ordinal comparison means a change in letter case alone still counts as a
                    // new value and raises notifications.
                    if (string.Equals(this.handleName, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    this.handleName = value;
                    // IsHandleNameValid and HandleNameIcon are computed from handleName, so they
                    // are announced on every real change alongside HandleName itself.
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsHandleNameValid)));
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(HandleNameIcon)));
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(HandleName)));
                }
            }

            public bool IsHandleNameValid
            {
                get
                {
                    // Requires HandleName to be non-null. Examples: "a" has length 1 and is valid,
                    // 20 characters are valid, and 21 characters are invalid.
                    return this.HandleName.Length > 0 && this.HandleName.Length <= 20;
                }
            }

            public string HandleNameIcon
            {
                get
                {
                    // An empty or whitespace-only name shows no icon. A 25-character name is
                    // non-blank but invalid, so it gets the exclamation icon.
                    if (!string.IsNullOrWhiteSpace(this.HandleName) && !this.IsHandleNameValid)
                    {
                        return "itx_exclamation";
                    }
                    return "";
                }
            }

            public bool Validate()
            {
                return this.IsHandleNameValid;
            }
        }
    }
}
