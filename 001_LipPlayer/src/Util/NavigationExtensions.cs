using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Lip.Player.Util
{
    /// <summary>
    /// Stack changes made through the navigation of the page now on top. New pages are inserted
    /// under it, the pages that go are removed, and the top page is popped last, so only one
    /// transition is seen and no back entry to the old pages remains.
    /// </summary>
    public static class NavigationExtensions
    {
        /// <summary>
        /// Swaps the top page for the given one.
        /// </summary>
        public static async Task Replace(this INavigation navigation, Page page, bool animated = true)
        {
            var current = navigation.NavigationStack.Last();
            navigation.InsertPageBefore(page, current);
            await navigation.PopAsync(animated);
        }

        /// <summary>
        /// Leaves the given page as the only page of the stack.
        /// </summary>
        public static async Task ReplaceAsRoot(this INavigation navigation, Page root, bool animated = true)
        {
            removeAllButTop(navigation, root);
            await navigation.PopAsync(animated);
        }

        /// <summary>
        /// Leaves the stack as root with top pushed over it.
        /// </summary>
        public static async Task ReplaceRootAndPush(this INavigation navigation, Page root, Page top, bool animated = true)
        {
            var current = removeAllButTop(navigation, root);
            navigation.InsertPageBefore(top, current);
            await navigation.PopAsync(animated);
        }

        /// <summary>
        /// Leaves root as the only page, then shows modal over it.
        /// </summary>
        public static async Task ReplaceRootAndCreateModal(this INavigation navigation, Page root, Page modal, bool animated = true)
        {
            await navigation.ReplaceAsRoot(root, animated);
            // The old top page has left the stack, so the new root's navigation pushes the modal.
            await root.Navigation.PushModalAsync(modal, animated);
        }

        /// <summary>
        /// Puts root at the bottom and removes every other page except the top one, which is
        /// returned.
        /// </summary>
        static Page removeAllButTop(INavigation navigation, Page root)
        {
            var pages = navigation.NavigationStack.ToList();
            var current = pages.Last();
            navigation.InsertPageBefore(root, pages.First());
            foreach (var page in pages.Where(p => p != current))
            {
                navigation.RemovePage(page);
            }
            return current;
        }
    }
}
