using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Lip.Player.Views.Modals
{
    /// <summary>
    /// A navigation page shown with PushModalAsync whose result is awaited. A BaseModalPage on its
    /// stack sets the result with Close. Popped any other way, it completes as cancelled.
    /// </summary>
    public class ModalNavigationPage<T> : NavigationPage
    {
        /// <summary>
        /// The result of a modal left without a choice: ModalResult.Canceled, else default(T).
        /// </summary>
        internal static T CanceledResult => typeof(T) == typeof(ModalResult) ? (T)(object)ModalResult.Canceled : default(T);

        readonly TaskCompletionSource<T> result = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        bool closed;
        T closedValue;
        Task closing;

        public ModalNavigationPage(Page root) : base(root)
        {
        }

        /// <summary>
        /// Pops this modal if it is on top, then completes the result. Only the first call counts.
        /// </summary>
        internal Task Close(T value)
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
                if (Navigation.ModalStack.LastOrDefault() == this)
                {
                    await Navigation.PopModalAsync();
                }
            }
            finally
            {
                result.TrySetResult(closedValue);
            }
        }

        /// <summary>
        /// Pushing a modal makes the application its parent; from then on its pop is watched.
        /// </summary>
        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Parent is Application application)
            {
                application.ModalPopped += onModalPopped;
            }
        }

        void onModalPopped(object sender, ModalPoppedEventArgs e)
        {
            if (e.Modal != this)
            {
                return;
            }
            ((Application)sender).ModalPopped -= onModalPopped;
            result.TrySetResult(closed ? closedValue : CanceledResult);
        }

        public Task<T> ToTask() => result.Task;

        public TaskAwaiter<T> GetAwaiter() => result.Task.GetAwaiter();
    }
}
