/*
 * Builds a modal navigation page whose first page is a fresh AddChannelPage, typed to ModalResult.
 */
using Xamarin.Forms;

namespace Lip.Player.Views.Modals.Channels
{
    public class AddChannelNavigationPage : ModalNavigationPage<ModalResult>
    {
        public AddChannelNavigationPage() : base(new AddChannelPage()) 
        {
          
        }
    }
}
