/*
 * Runs a modal form that takes an authentication number, and optionally a new password with its
 * confirmation, and submits them to the mail registration change API. The constructor wires two
 * commands onto one Context binding object. The hint command opens a help dialog. The execute
 * command checks the fields and sends the request with the stored Identify value. It then writes
 * the username passed to the constructor into the stored credential and closes with Completed.
 * Context raises change notifications for each field and for the validity flags and warning icons
 * derived from it, so bound views refresh as the user types.
 */
using System;
using System.Windows.Input;
using Lip.Player.Model;
using Lip.Player.Model.Core;
using Lip.Player.Util;
using Lip.Player.Views.Dialogs;
using Lip.Player.Views.Pages;
using Xamarin.Forms.Xaml;
using LogExtensions = Lip.Player.Util.LogExtensions;

namespace Lip.Player.Views.Modals.Accounts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangeMailRegisterPage : BaseModalPage<ModalResult>
    {
        /// <summary>
        /// The single Context instance exposed through BaseContext; the commands set in the
        /// constructor read and write this same object.
        /// </summary>
        private Context context = new Context();

        protected override BaseBindingContext BaseContext => context;


        public ChangeMailRegisterPage(string username, bool needsPassword = false)
        {
            // Only a No result from the help dialog opens the local help page; every other result
            // falls through and does nothing.
            context.HintCommand = navExec.CreateDialog(() => new ConfirmationHelpDialog(), async to =>
            {
                switch (to)
                {
                    case ModalDialogResult.No:
                        await Navigation.PushAsync(new HelpLocalWebPage("95.html"));
                        break;
                    default:
                        break;
                }
            }, true);

            context.NeedsPassword = needsPassword;
            // CreateWithIndicator wraps the checks and both remote steps below. Each check returns
            // right after its alert, so only the first failing rule is reported, in the order
            // blank fields, auth number, password, confirmation.
            context.ExecuteCommand = navExec.CreateWithIndicator(async () =>
            {
                // Any blank field shows B009 before the format checks run, so K007 to K009 only
                // ever report non-blank values that fail their rule. The password fields count
                // only when NeedsPassword shows them.
                if (string.IsNullOrWhiteSpace(context.AuthNumber) ||
                    context.NeedsPassword && string.IsNullOrWhiteSpace(context.Password) ||
                    context.NeedsPassword && string.IsNullOrWhiteSpace(context.PasswordConfirm))
                {
                    await DialogMessage.ShowAlert(this, "B009");
                    return;
                }

                // Reaching here means AuthNumber is non-blank, which matters because the regex
                // match behind IsAuthNumberValid throws ArgumentNullException on a null string.
                if (!context.IsAuthNumberValid)
                {
                    await DialogMessage.ShowAlert(this, "K007");
                    return;
                }

                // Example: with NeedsPassword false, blank password fields pass the blank check
                // above, and this rule and the next are both skipped.
                if (context.NeedsPassword && !context.IsPasswordValid)
                {
                    await DialogMessage.ShowAlert(this, "K008");
                    return;
                }

                if (context.NeedsPassword && !context.IsPasswordConfirmValid)
                {
                    await DialogMessage.ShowAlert(this, "K009");
                    return;
                }

                try
                {
                    // Identify falls back to an empty string when unset, and Password is sent as
                    // it stands whatever NeedsPassword is. Any exception here is shown with the
                    // same K007 message as a malformed auth number, and the stored credential is
                    // left untouched.
                    await api.ChangeMailRegister.RequestAsync(new api.ChangeMailRegister.Request
                    {
                        Identify = Repositories.Identify ?? "",
                        PasswordNumber = context.AuthNumber,
                        Password = context.Password,
                    });
                }
                catch (Exception ex)
                {
                    await DialogMessage.ShowAlert(this, "K007");
                    return;
                }

                try
                {
                    // Runs only after the request succeeded and stores the username given to the
                    // constructor. Only if this update succeeds does K010 show and the page close
                    // with Completed; a failure is logged, shown as X001, and the page stays open.
                    await Repositories.Credential.Update(s =>
                    {
                        s.UserName = username;
                    });

                    await DialogMessage.ShowAlert(
                        this,
                        "K010"
                    );
                    Close(ModalResult.Completed);
                }
                catch (Exception ex)
                {
                    ex.error();
                    await DialogMessage.ShowAlert(
                        this,
                        "X001"
                    );
                }
            });

            InitializeComponent();
            initilizeStatusBar();
        }


        /// <summary>
        /// Binding object for the page. Each field setter ignores ordinal-equal values and raises
        /// notifications for every derived property that reads that field, so the validity flags
        /// and icons stay in step with the text.
        /// </summary>
        public class Context : BaseBindingContext
        {
            private ICommand executeCommand;

            public ICommand ExecuteCommand
            {
                get => executeCommand;
                set
                {
                    if (Equals(executeCommand, value)) return;
                    executeCommand = value;
                    raisePropertyChanged(nameof(ExecuteCommand));
                }
            }

            private bool needsPassword;

            public bool NeedsPassword
            {
                get => needsPassword;
                set
                {
                    if (needsPassword == value) return;
                    needsPassword = value;
                    raisePropertyChanged(nameof(NeedsPassword));
                }
            }
            
            private string authNumber;

            public string AuthNumber
            {
                get => authNumber;
                set
                {
                    if (string.Equals(authNumber, value, StringComparison.Ordinal)) return;
                    authNumber = value;
                    raisePropertyChanged(nameof(IsAuthNumberValid));
                    raisePropertyChanged(nameof(AuthNumberIcon));
                    raisePropertyChanged(nameof(AuthNumber));
                }
            }

            private string password;

            public string Password
            {
                get => password;
                set
                {
                    if (string.Equals(password, value, StringComparison.Ordinal)) return;
                    password = value;
                    raisePropertyChanged(nameof(IsPasswordValid));
                    raisePropertyChanged(nameof(PasswordIcon));
                    // The confirmation check compares against Password, so changing Password must
                    // also refresh the confirmation flag and icon, not only its own.
                    raisePropertyChanged(nameof(IsPasswordConfirmValid));
                    raisePropertyChanged(nameof(PasswordConfirmIcon));
                    raisePropertyChanged(nameof(Password));
                }
            }

            private string passwordConfirm;

            public string PasswordConfirm
            {
                get => passwordConfirm;
                set
                {
                    if (string.Equals(passwordConfirm, value, StringComparison.Ordinal)) return;
                    passwordConfirm = value;
                    raisePropertyChanged(nameof(IsPasswordConfirmValid));
                    raisePropertyChanged(nameof(PasswordConfirmIcon));
                    raisePropertyChanged(nameof(PasswordConfirm));
                }
            }

            /// <summary>
            /// IsMatch throws on null, so this is only read once AuthNumber holds text; the icon
            /// getter guards it with a blank test first.
            /// </summary>
            public bool IsAuthNumberValid => Const.AuthNumberRegex.IsMatch(AuthNumber);

            public bool IsPasswordValid => Const.PasswordRegex.IsMatch(Password);

            /// <summary>
            /// Plain ordinal string equality, so two null values count as matching.
            /// </summary>
            public bool IsPasswordConfirmValid => Password == PasswordConfirm;

            /// <summary>
            /// Shows the warning icon only for non-blank input that fails its rule, and an empty
            /// string otherwise. The blank test short-circuits before the regex could be handed
            /// null.
            /// </summary>
            public string AuthNumberIcon
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(AuthNumber) && !IsAuthNumberValid)
                        return "itx_exclamation";
                    else
                        return "";
                }
            }

            public string PasswordIcon
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(Password) && !IsPasswordValid)
                        return "itx_exclamation";
                    else
                        return "";
                }
            }

            /// <summary>
            /// Example: Password "ab12" with PasswordConfirm "ab13" gives the warning icon, while
            /// an empty PasswordConfirm gives none even though it does not match.
            /// </summary>
            public string PasswordConfirmIcon
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(PasswordConfirm) && !IsPasswordConfirmValid)
                        return "itx_exclamation";
                    else
                        return "";
                }
            }

            /// <summary>
            /// Applies the same format rules as the execute command but without the blank checks.
            /// Password and confirmation count only when NeedsPassword is true.
            /// </summary>
            public bool Validate()
            {
                return IsAuthNumberValid
                       && (!NeedsPassword || IsPasswordValid && IsPasswordConfirmValid);
            }


            private ICommand hintCommand;

            public ICommand HintCommand
            {
                get => hintCommand;
                set
                {
                    if (Equals(hintCommand, value)) return;
                    hintCommand = value;
                    raisePropertyChanged(nameof(HintCommand));
                }
            }
        }
    }
}
