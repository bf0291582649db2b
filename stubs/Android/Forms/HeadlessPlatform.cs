// Stands in for the part of Xamarin.Forms.Platform.Android's renderers that makes pages measurable:
// every element under the Application is marked platform-enabled, as a renderer does when it is
// created, so Xamarin.Forms measures and lays it out; and every shown page is laid out on the
// main-thread queue, its root page at the screen size and the page itself at its parent's size. Shown
// pages are the main page, the modal pages and the current pages of their containers (checked on each
// pump pass), and any page that is sent Appearing (popups). Starting the app and sending Appearing /
// Disappearing is the activity's part (FormsAppCompatActivity).
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms
{
	sealed class HeadlessPlatform
	{
		readonly MainThreadQueue queue;
		readonly Application application;

		public HeadlessPlatform(MainThreadQueue queue, Application application)
		{
			this.queue = queue;
			this.application = application;
			application.PageAppearing += onPageAppearing;
			application.DescendantAdded += onDescendantAdded;
		}

		public void Detach()
		{
			application.PageAppearing -= onPageAppearing;
			application.DescendantAdded -= onDescendantAdded;
		}

		/// <summary>Lays out the shown pages that have no size yet.</summary>
		public void Pass()
		{
			foreach (var page in shownPages().ToList())
				if (page.Width <= 0 || page.Height <= 0)
					show(page);
		}

		IEnumerable<Page> shownPages()
		{
			foreach (var root in application.NavigationProxy.ModalStack.Prepend(application.MainPage))
			{
				var page = root;
				while (page != null)
				{
					yield return page;
					page = (page as IPageContainer<Page>)?.CurrentPage;
				}
			}
		}

		void onPageAppearing(object sender, Page page) => queue.Enqueue(() => show(page));

		void onDescendantAdded(object sender, ElementEventArgs e)
		{
			if (e.Element is VisualElement visual)
				visual.IsPlatformEnabled = true;
		}

		static void show(Page page)
		{
			page.IsPlatformEnabled = true;
			foreach (var element in page.Descendants().OfType<VisualElement>())
				element.IsPlatformEnabled = true;
			layout(page);
		}

		static void layout(Page page)
		{
			var root = page;
			while (root.Parent is Page parentPage)
				root = parentPage;
			var screen = Device.Info.ScaledScreenSize;
			if (root.Width <= 0 || root.Height <= 0)
				root.Layout(new Rectangle(0, 0, screen.Width, screen.Height));
			if (page.Width > 0 && page.Height > 0)
				return;
			if (page.Parent is VisualElement parent && parent.Width > 0 && parent.Height > 0)
				page.Layout(new Rectangle(0, 0, parent.Width, parent.Height));
			else
				page.Layout(new Rectangle(0, 0, screen.Width, screen.Height));
		}
	}
}
