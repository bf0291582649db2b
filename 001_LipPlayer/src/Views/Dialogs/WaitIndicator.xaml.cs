/*
 * A modal wait popup shown over the page while asynchronous work runs. Each static ShowWith
 * overload pushes a new WaitIndicator, awaits the work, and pops a popup in a finally block. The
 * popup is removed whether the work completes or throws, and exceptions still reach the caller.
 * The generic overloads pass the task's result back to the caller.
 */
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Extensions;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WaitIndicator : BaseModalDialog<ModalDialogResult>
    {
        protected override bool ApplySkin => true;

        public WaitIndicator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Back leaves the indicator up; ShowWith removes it when the work ends.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        public static async Task ShowWith(INavigation navigation, Task task)
        {
            await navigation.PushPopupAsync(new WaitIndicator());
            try
            {
                // The passed task may already be running or finished before the push; awaiting it
                // here only decides when the pop happens.
                await task;
            }
            finally
            {
                await navigation.PopPopupAsync();
            }
        }

        public static async Task ShowWith(INavigation navigation, System.Func<Task> task)
        {
            await navigation.PushPopupAsync(new WaitIndicator());
            try
            {
                // The factory is called only after the push completes, so the work starts with the
                // indicator already on screen.
                await task();
            }
            finally
            {
                await navigation.PopPopupAsync();
            }
        }

        public static async Task<T> ShowWith<T>(INavigation navigation, System.Threading.Tasks.Task<T> task)
        {
            await navigation.PushPopupAsync(new WaitIndicator());
            try
            {
                return await task;
            }
            finally
            {
                await navigation.PopPopupAsync();
            }
        }

        public static async Task<T> ShowWith<T>(INavigation navigation, System.Func<Task<T>> task)
        {
            await navigation.PushPopupAsync(new WaitIndicator());
            try
            {
                return await task();
            }
            finally
            {
                await navigation.PopPopupAsync();
            }
        }
    }
}
