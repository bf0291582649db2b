// Stands in for the part of Xamarin.Forms.Platform.Android's renderers that makes pages measurable:
// every element under the Application is marked platform-enabled, as a renderer does when it is
// created, so Xamarin.Forms measures and lays it out; and each page that appears (whoever sends
// Appearing: the activity for the navigation's top page, PopupNavigation for popups) is laid out on
// the main-thread queue: its root page at the screen size, the page itself at its parent's size.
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
			// Pages that appeared before the platform was attached.
			var shown = application.NavigationProxy.ModalStack.Prepend(application.MainPage).Where(page => page != null).ToList();
			foreach (var page in shown)
			{
				enable(page);
				queue.Enqueue(() => layout(page));
			}
		}

		public void Detach()
		{
			application.PageAppearing -= onPageAppearing;
			application.DescendantAdded -= onDescendantAdded;
		}

		void onPageAppearing(object sender, Page page)
		{
			enable(page);
			queue.Enqueue(() => layout(page));
		}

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
