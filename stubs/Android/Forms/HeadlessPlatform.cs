// Stands in for what Xamarin.Forms.Platform.Android's Platform and renderers do for an Application:
// it starts the app, keeps the modal stack (as the Application navigation's inner navigation), marks
// every element of the shown pages as platform-enabled so Xamarin.Forms measures and lays them out,
// lays each appearing page out at the screen size (or its parent's size), and sends Appearing and
// Disappearing as pages become or stop being the top one: MainPage changes, modal pushes and pops,
// NavigationPage pushes and pops. Pages shown by other means (popups) send Appearing themselves and
// are laid out the same way. Everything runs on the main-thread queue.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
	sealed class HeadlessPlatform : INavigation
	{
		readonly MainThreadQueue queue;
		readonly Application application;
		readonly List<Page> modals = new List<Page>();
		readonly HashSet<Page> appeared = new HashSet<Page>();
		readonly ConditionalWeakTable<NavigationPage, object> hookedNavigationPages = new ConditionalWeakTable<NavigationPage, object>();

		public HeadlessPlatform(MainThreadQueue queue, Application application)
		{
			this.queue = queue;
			this.application = application;
			application.NavigationProxy.Inner = this;
			application.PageAppearing += onPageAppearing;
			application.PageDisappearing += onPageDisappearing;
			application.DescendantAdded += onDescendantAdded;
			application.PropertyChanging += onApplicationPropertyChanging;
			application.PropertyChanged += onApplicationPropertyChanged;
			application.SendStart();
			application.MainPage?.SendAppearing();
		}

		public void Detach()
		{
			application.PageAppearing -= onPageAppearing;
			application.PageDisappearing -= onPageDisappearing;
			application.DescendantAdded -= onDescendantAdded;
			application.PropertyChanging -= onApplicationPropertyChanging;
			application.PropertyChanged -= onApplicationPropertyChanged;
			if (application.NavigationProxy.Inner == this)
				application.NavigationProxy.Inner = null;
		}

		Page top => modals.LastOrDefault() ?? application.MainPage;

		/// <summary>Runs the action on the queue after what is queued now; the task ends with it.</summary>
		Task later(Action action)
		{
			var done = new TaskCompletionSource<bool>();
			queue.Enqueue(() =>
			{
				try
				{
					action();
					done.SetResult(true);
				}
				catch (Exception e)
				{
					done.SetException(e);
				}
			});
			return done.Task;
		}

		void onApplicationPropertyChanging(object sender, Xamarin.Forms.PropertyChangingEventArgs e)
		{
			if (e.PropertyName != nameof(Application.MainPage))
				return;
			// A new root page replaces the whole window, modal pages included.
			top?.SendDisappearing();
			modals.Clear();
		}

		void onApplicationPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName != nameof(Application.MainPage))
				return;
			var page = application.MainPage;
			later(() =>
			{
				if (page != null && page == top)
					page.SendAppearing();
			});
		}

		void onPageAppearing(object sender, Page page)
		{
			appeared.Add(page);
			enable(page);
			if (page is NavigationPage navigationPage && !hookedNavigationPages.TryGetValue(navigationPage, out _))
			{
				hookedNavigationPages.Add(navigationPage, null);
				navigationPage.Pushed += onPushed;
				navigationPage.Popped += onPopped;
				navigationPage.PoppedToRoot += onPoppedToRoot;
			}
			queue.Enqueue(() => layout(page));
		}

		void onPageDisappearing(object sender, Page page) => appeared.Remove(page);

		void onDescendantAdded(object sender, ElementEventArgs e)
		{
			if (e.Element is VisualElement visual)
				visual.IsPlatformEnabled = true;
		}

		static void enable(Element root)
		{
			if (root is VisualElement visual)
				visual.IsPlatformEnabled = true;
			foreach (var element in root.Descendants().OfType<VisualElement>())
				element.IsPlatformEnabled = true;
		}

		void layout(Page page)
		{
			if (page.Width > 0 && page.Height > 0)
				return;
			if (page.Parent is VisualElement parent && parent.Width > 0 && parent.Height > 0)
			{
				page.Layout(new Rectangle(0, 0, parent.Width, parent.Height));
				return;
			}
			var screen = Device.Info.ScaledScreenSize;
			page.Layout(new Rectangle(0, 0, screen.Width, screen.Height));
		}

		void onPushed(object sender, NavigationEventArgs e)
		{
			var navigationPage = (NavigationPage)sender;
			var stack = navigationPage.Navigation.NavigationStack;
			if (stack.Count > 1)
				stack[stack.Count - 2].SendDisappearing();
			later(() =>
			{
				if (appeared.Contains(navigationPage) && navigationPage.CurrentPage == e.Page)
					e.Page.SendAppearing();
			});
		}

		void onPopped(object sender, NavigationEventArgs e)
		{
			var navigationPage = (NavigationPage)sender;
			e.Page.SendDisappearing();
			later(() =>
			{
				if (appeared.Contains(navigationPage))
					navigationPage.CurrentPage?.SendAppearing();
			});
		}

		void onPoppedToRoot(object sender, NavigationEventArgs e)
		{
			var navigationPage = (NavigationPage)sender;
			foreach (var page in ((PoppedToRootEventArgs)e).PoppedPages)
				page.SendDisappearing();
			later(() =>
			{
				if (appeared.Contains(navigationPage))
					navigationPage.CurrentPage?.SendAppearing();
			});
		}

		// INavigation as the Application's inner navigation: the modal stack.

		public IReadOnlyList<Page> ModalStack => modals.ToList();

		public IReadOnlyList<Page> NavigationStack => new List<Page>();

		public Task PushModalAsync(Page page) => PushModalAsync(page, true);

		public Task PushModalAsync(Page page, bool animated)
		{
			var below = top;
			modals.Add(page);
			below?.SendDisappearing();
			return later(() =>
			{
				if (top == page)
					page.SendAppearing();
			});
		}

		public Task<Page> PopModalAsync() => PopModalAsync(true);

		public async Task<Page> PopModalAsync(bool animated)
		{
			var page = modals[modals.Count - 1];
			modals.RemoveAt(modals.Count - 1);
			page.SendDisappearing();
			var revealed = top;
			await later(() =>
			{
				if (top == revealed)
					revealed?.SendAppearing();
			});
			return page;
		}

		static InvalidOperationException needsNavigationPage() =>
			new InvalidOperationException("This navigation is not supported globally on Android, please use a NavigationPage.");

		public void InsertPageBefore(Page page, Page before) => throw needsNavigationPage();
		public Task<Page> PopAsync() => throw needsNavigationPage();
		public Task<Page> PopAsync(bool animated) => throw needsNavigationPage();
		public Task PopToRootAsync() => throw needsNavigationPage();
		public Task PopToRootAsync(bool animated) => throw needsNavigationPage();
		public Task PushAsync(Page page) => throw needsNavigationPage();
		public Task PushAsync(Page page, bool animated) => throw needsNavigationPage();
		public void RemovePage(Page page) => throw needsNavigationPage();
	}
}
