/*
 * Each test gets headless Forms and a fresh Application whose resources hold the grid style the
 * base page's XAML needs. The helpers put a page on screen and pump the main-thread queue until it
 * is laid out. Async steps go through TestSupport.Run, so their awaits continue on the same pumped
 * queue. Dispose drops the application so no main page, modal or popup reaches the next test.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Lip.Player.Util;
using Lip.Player.Views.Components;
using Lip.Player.Views.Dialogs;
using Lip.Player.Views.Modals;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace LipPlayer.Tests
{
    /// <summary>
    /// View foundations on headless Xamarin.Forms: dialog and modal results, the navigation
    /// command guard, stack replacement and the tab bar.
    /// </summary>
    public class ViewsTests : IDisposable
    {
        /// <summary>
        /// An empty subclass, so the tests have a dialog type whose awaited result is a
        /// ModalDialogResult.
        /// </summary>
        class Dialog : BaseModalDialog<ModalDialogResult> { }

        class ModalPage : BaseModalPage<ModalResult>
        {
            /// <summary>
            /// Lets a test take the page's back-button path from outside the page.
            /// </summary>
            public void Back() => RaiseBackButtonPressed();
        }

        public ViewsTests()
        {
            TestSupport.InitForms();
            // A new application per test, so the main page and the modal stack always start empty.
            Application.Current = new Application();
            // The base page's XAML takes its grid style from the application resources.
            Application.Current.Resources["NospaceGrid"] = new Style(typeof(Grid));
        }

        public void Dispose()
        {
            Application.Current = null;
        }

        /// <summary>
        /// Sets the main page and pumps until it has a width, which means layout has run; the
        /// assert fails after the 30 s timeout.
        /// </summary>
        static void show(Page page)
        {
            Application.Current.MainPage = page;
            Assert.True(TestSupport.RunUntil(() => page.Width > 0));
        }

        /// <summary>
        /// The modal is pushed over a navigation page; both the inner page and its wrapper are
        /// returned, so a test can act on the page and await the wrapper.
        /// </summary>
        static (ModalPage, ModalNavigationPage<ModalResult>) showModal()
        {
            show(new NavigationPage(new ContentPage()));
            var page = new ModalPage();
            var modal = new ModalNavigationPage<ModalResult>(page);
            TestSupport.Run(() => Application.Current.MainPage.Navigation.PushModalAsync(modal));
            return (page, modal);
        }

        [Fact]
        public void DialogClosedTwiceCompletesOnceWithTheFirstResult()
        {
            show(new NavigationPage(new ContentPage()));
            var dialog = new Dialog();
            TestSupport.Run(() => Application.Current.MainPage.Navigation.PushPopupAsync(dialog));
            Assert.Contains(dialog, PopupNavigation.Instance.PopupStack);

            var result = TestSupport.Run(async () =>
            {
                // Both calls return the same task, so a second Close starts no new close and
                // cannot replace the result.
                var first = dialog.Close(ModalDialogResult.Yes);
                var second = dialog.Close(ModalDialogResult.No);
                Assert.Same(first, second);
                await second;
                // Awaiting the dialog itself still yields Yes, the result of the first Close.
                return await dialog;
            });

            Assert.Equal(ModalDialogResult.Yes, result);
            Assert.DoesNotContain(dialog, PopupNavigation.Instance.PopupStack);
        }

        [Fact]
        public void ModalPageCloseHandsTheResultToTheAwaitingCallerAndPopsTheModal()
        {
            var (page, modal) = showModal();

            var result = TestSupport.Run(async () =>
            {
                // The page's own close task is dropped; the caller's result comes from awaiting
                // the wrapper.
                _ = page.Close(ModalResult.Completed);
                return await modal;
            });

            Assert.Equal(ModalResult.Completed, result);
            Assert.Empty(Application.Current.MainPage.Navigation.ModalStack);
        }

        [Fact]
        public void BackOnTheModalRootLeavesItAsCanceled()
        {
            var (page, modal) = showModal();

            var result = TestSupport.Run(async () =>
            {
                // Going back on the modal root sets no result of its own, and the wrapper then
                // completes as Canceled.
                page.Back();
                return await modal;
            });

            Assert.Equal(ModalResult.Canceled, result);
            Assert.Empty(Application.Current.MainPage.Navigation.ModalStack);
        }

        [Fact]
        public void CommandIgnoresASecondTapWhileTheFirstRuns()
        {
            var page = new ContentPage();
            var factory = new NavigationCommandFacroy(page);
            var running = new TaskCompletionSource<bool>();
            var runs = 0;
            // runs counts how often the delegate is entered, and the pending running task keeps
            // the first run open.
            var command = factory.Create(() => { runs++; return running.Task; });

            command.Execute(null);
            // Sent while the first task is still pending, so the delegate is not entered again.
            command.Execute(null);
            Assert.Equal(1, runs);

            running.SetResult(true);
            // The guard may not clear at the moment SetResult returns, so Execute is retried on
            // each pump until the second run is counted.
            Assert.True(TestSupport.RunUntil(() => { command.Execute(null); return runs == 2; }));
        }

        [Fact]
        public void ReplacementsLeaveTheExpectedStack()
        {
            var first = new ContentPage();
            var second = new ContentPage();
            var navigationPage = new NavigationPage(first);
            show(navigationPage);
            // The stack is now [first, second] before either replacement.
            TestSupport.Run(() => first.Navigation.PushAsync(second, false));

            var root = new ContentPage();
            var top = new ContentPage();
            // Starting from [first, second], the whole stack is replaced by root with top pushed
            // on it, leaving exactly [root, top].
            TestSupport.Run(() => second.Navigation.ReplaceRootAndPush(root, top, false));
            Assert.Equal(new Page[] { root, top }, navigationPage.Navigation.NavigationStack.ToArray());

            var replacement = new ContentPage();
            // Only the top page is swapped; root stays at the bottom.
            TestSupport.Run(() => top.Navigation.Replace(replacement, false));
            Assert.Equal(new Page[] { root, replacement }, navigationPage.Navigation.NavigationStack.ToArray());
        }

        [Fact]
        public void StackLayoutHoldsOneCellSizedRowPerItemOfTheLatestSource()
        {
            var stack = new TemplatedStackLayout { ItemTemplate = new DataTemplate(() => new Label()) };
            var grid = (Grid)stack.Content;

            // A second source before the first one's cells are added, then the size as XAML sets it.
            stack.ItemsSource = new[] { "a", "b", "c" };
            stack.ItemsSource = new[] { "d", "e" };
            stack.CellSize = 48;
            // The delay, run inside Run, pumps the queue for half a second so that queued cell
            // work finishes.
            TestSupport.Run(() => Task.Delay(500));

            Assert.Equal(new object[] { "d", "e" }, grid.Children.Select(c => c.BindingContext));
            // CellSize was set after both sources, yet every row has its height.
            Assert.All(grid.RowDefinitions, row => Assert.Equal(48, row.Height.Value));
        }

        [Fact]
        public void TabBarRaisesTabSelectedWithTheTappedTab()
        {
            var bar = new Lip.Player.Views.Components.TabBar();
            TabType? selected = null;
            bar.TabSelected += (s, e) => selected = e.SelectedTab;

            var feeds = bar.FindByName<LabelTintIconButton>("feedsTab");
            ((IButtonController)feeds.FindByName<Button>("button")).SendClicked();

            Assert.Equal(TabType.Feeds, selected);
        }
    }
}
