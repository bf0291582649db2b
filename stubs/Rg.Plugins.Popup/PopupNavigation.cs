// Stands in for Rg.Plugins.Popup's PopupNavigation: the stack of shown popups. A popup is parented to
// the Application, shown (Appearing) and animated in on the main thread; removal animates it out, takes
// it off the stack and sends Disappearing. Removing a popup that is already being removed returns the
// same task.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
	public sealed class PopupNavigation
	{
		public static PopupNavigation Instance { get; } = new PopupNavigation();

		readonly List<PopupPage> stack = new List<PopupPage>();
		readonly Dictionary<PopupPage, Task> showing = new Dictionary<PopupPage, Task>();
		readonly Dictionary<PopupPage, Task> removing = new Dictionary<PopupPage, Task>();

		PopupNavigation()
		{
		}

		public IReadOnlyList<PopupPage> PopupStack => stack.ToList();

		public Task PushAsync(PopupPage page, bool animate = true)
		{
			if (stack.Contains(page))
				throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");
			stack.Add(page);
			var task = onMainThread(async () =>
			{
				page.Parent = Application.Current;
				var animation = animate && page.IsAnimationEnabled ? page.Animation : null;
				animation?.Preparing(page.Content, page);
				page.SendAppearing();
				if (animation != null)
					await animation.Appearing(page.Content, page);
			});
			showing[page] = task;
			return task;
		}

		public Task PopAsync(bool animate = true)
		{
			var top = stack.LastOrDefault();
			if (top == null)
				throw new IndexOutOfRangeException("No Page in PopupStack");
			return RemovePageAsync(top, animate);
		}

		public Task RemovePageAsync(PopupPage page, bool animate = true)
		{
			if (!stack.Contains(page))
				throw new InvalidOperationException("The page has not been pushed yet or has been removed already");
			if (removing.TryGetValue(page, out var pending))
				return pending;
			showing.TryGetValue(page, out var shown);
			var task = onMainThread(async () =>
			{
				try
				{
					if (shown != null)
						await shown;
					var animation = animate && page.IsAnimationEnabled ? page.Animation : null;
					if (animation != null)
						await animation.Disappearing(page.Content, page);
					stack.Remove(page);
					page.SendDisappearing();
					animation?.Disposing(page.Content, page);
				}
				finally
				{
					removing.Remove(page);
					showing.Remove(page);
				}
			});
			removing[page] = task;
			return task;
		}

		/// <summary>Runs the work on the main thread after what is queued there now.</summary>
		static Task onMainThread(Func<Task> work)
		{
			var done = new TaskCompletionSource<bool>();
			Device.BeginInvokeOnMainThread(async () =>
			{
				try
				{
					await work();
					done.SetResult(true);
				}
				catch (Exception e)
				{
					done.SetException(e);
				}
			});
			return done.Task;
		}
	}
}
