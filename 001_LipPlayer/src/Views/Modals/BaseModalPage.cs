using System;
using System.Linq;
using System.Threading.Tasks;
using Lip.Player.Views.Pages;
using Xamarin.Forms;

namespace Lip.Player.Views.Modals
{
    /// <summary>
    /// A page on the stack of a ModalNavigationPage&lt;T&gt;, which it closes with a result.
    /// </summary>
    public abstract class BaseModalPage<T> : BaseContentPage
    {
        /// <summary>
        /// Hands the result to the enclosing modal and pops it. Outside a modal this does nothing.
        /// </summary>
        public Task Close(T result)
        {
            Element parent = this.Parent;
            while (parent != null && !(parent is ModalNavigationPage<T>))
            {
                parent = parent.Parent;
            }
            return (parent as ModalNavigationPage<T>)?.Close(result) ?? Task.CompletedTask;
        }

        /// <summary>
        /// Back on the first page of the modal leaves it as cancelled; deeper pages go back.
        /// </summary>
        protected override void onBackNavigated(object sender, EventArgs e)
        {
            if (Navigation.NavigationStack.FirstOrDefault() == this)
            {
                _ = Close(ModalNavigationPage<T>.CanceledResult);
            }
            else
            {
                base.onBackNavigated(sender, e);
            }
        }
    }
}
