using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Lip.Player.Views.Dialogs;
using Lip.Player.Views.Modals;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace Lip.Player.Util
{
    /// <summary>
    /// One per page. Navigation and actions run as commands or awaited calls, one at a time:
    /// while one is running, any further request from the same page is ignored, so a double tap
    /// never opens a page twice. With handleError, a failure is logged and shown as X001 on the
    /// page; without it the exception reaches the caller.
    /// </summary>
    public class NavigationCommandFacroy
    {
        bool isBusy;

        public Page Page { get; }

        public INavigation Navigation => Page.Navigation;

        public NavigationCommandFacroy(Page page)
        {
            Page = page;
        }

        public ICommand Create(Func<Task> action, bool handleError = true)
            => new Command(async () => await ExecuteAsync(action, handleError));

        /// <summary>
        /// The action runs under a WaitIndicator; an error alert shows after the indicator is gone.
        /// </summary>
        public ICommand CreateWithIndicator(Func<Task> action, bool handleError = true)
            => new Command(async () => await ExecuteAsync(() => WaitIndicator.ShowWith(Navigation, action), handleError));

        public ICommand CreatePush(Func<Page> create, bool animated = true, bool handleError = true)
            => new Command(async () => await PushAsync(create, animated, handleError));

        public ICommand CreateModal<T>(Func<ModalNavigationPage<T>> create, Action<T> callback, bool handleError = true)
            => new Command(async () => await ExecuteModal(create, callback, handleError));

        public ICommand CreateDialog<T>(Func<BaseModalDialog<T>> create, Func<T, Task> callback, bool animated = true, bool handleError = true)
            => new Command(async () => await ExecuteDialog(create, callback, animated, handleError));

        public async Task ExecuteAsync(Func<Task> action, bool handleError = true)
        {
            if (isBusy)
            {
                return;
            }

            isBusy = true;
            try
            {
                await action();
            }
            catch (Exception ex) when (handleError)
            {
                ex.error();
                await DialogMessage.ShowAlert(Page, "X001");
            }
            finally
            {
                isBusy = false;
            }
        }

        /// <summary>
        /// Shows the modal and hands its result to the callback once it has closed.
        /// </summary>
        public Task ExecuteModal<T>(Func<ModalNavigationPage<T>> create, Action<T> callback, bool handleError = true)
        {
            return ExecuteAsync(async () =>
            {
                var modal = create();
                await Navigation.PushModalAsync(modal);
                var result = await modal;
                callback?.Invoke(result);
            }, handleError);
        }

        /// <summary>
        /// Shows the dialog and awaits the callback with its result once it has closed.
        /// </summary>
        public Task ExecuteDialog<T>(Func<BaseModalDialog<T>> create, Func<T, Task> callback, bool animated = true, bool handleError = true)
        {
            return ExecuteAsync(async () =>
            {
                var dialog = create();
                await Navigation.PushPopupAsync(dialog, animated);
                var result = await dialog;
                if (callback != null)
                {
                    await callback(result);
                }
            }, handleError);
        }

        public Task PushAsync(Func<Page> create, bool animated = true, bool handleError = true)
            => ExecuteAsync(() => Navigation.PushAsync(create(), animated), handleError);

        public Task PopAsync(bool animated = true)
            => ExecuteAsync(() => Navigation.PopAsync(animated));
    }
}
