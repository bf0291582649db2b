using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Lip.Player.Util;
using Lip.Player.Views.Pages;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

namespace Lip.Player.Views.Dialogs
{
    /// <summary>
    /// A popup dialog whose result is awaited. The result completes once: the first Close wins
    /// and later calls return the same task. A dialog that Rg removes without Close (e.g. back)
    /// completes with default(T).
    /// </summary>
    public class BaseModalDialog<T> : PopupPage
    {
        readonly TaskCompletionSource<T> result = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        bool closed;
        T closedValue;
        Task closing;
        bool isInitialized;

        protected virtual bool ApplySkin => false;

        /// <summary>
        /// Derived dialogs that bind nothing of their own still find the device values here.
        /// </summary>
        public BaseModalDialog()
        {
            BindingContext = new BaseBindingContext();
            SkinUtil.UpdateStyle(this, ApplySkin);
        }

        /// <summary>
        /// Runs once, when the dialog first appears or is first laid out, whichever comes first.
        /// </summary>
        protected virtual void onInitilize()
        {
        }

        void initialize()
        {
            if (isInitialized)
            {
                return;
            }
            isInitialized = true;
            onInitilize();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            initialize();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (width > 0.0 && height > 0.0)
            {
                initialize();
            }
        }

        /// <summary>
        /// Removes the dialog if it is still shown, then completes the result. The awaiting caller
        /// continues only after the dialog is gone.
        /// </summary>
        public Task Close(T value)
        {
            if (!closed)
            {
                closed = true;
                closedValue = value;
                closing = close();
            }
            return closing ?? result.Task;
        }

        async Task close()
        {
            try
            {
                if (PopupNavigation.Instance.PopupStack.Contains(this))
                {
                    await PopupNavigation.Instance.RemovePageAsync(this);
                }
            }
            finally
            {
                result.TrySetResult(closedValue);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (!PopupNavigation.Instance.PopupStack.Contains(this))
            {
                result.TrySetResult(closed ? closedValue : default(T));
            }
        }

        public Task<T> ToTask() => result.Task;

        public TaskAwaiter<T> GetAwaiter() => result.Task.GetAwaiter();
    }
}
