/*
 * Wraps a feed image page for one feed in a modal navigation page.
 */
using Xamarin.Forms;

namespace Lip.Player.Views.Modals
{
    public class FeedImageNavigationPage : ModalNavigationPage<ModalResult>
    {
        public FeedImageNavigationPage(long feedID) : base(new FeedImagePage(feedID))
        {
        }
    }
}
