// Stands in for Xamarin.Forms.Platform.Android's renderer classes: the bases the app's custom
// renderers derive from and the attribute that exports them. A renderer here is a plain Android
// view stand-in that holds its Forms element and its native control; SetElement runs
// OnElementChanged as the platform would. Nothing is measured or drawn.
using System;
using System.Collections;
using Android.Content;
using Android.Views;
using Android.Widget;
using AListView = Android.Widget.ListView;
using AView = Android.Views.View;
using AWebView = Android.Webkit.WebView;

namespace Xamarin.Forms
{
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute (Type handler, Type target) : base (handler, target)
		{
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs (TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }

		public TElement NewElement { get; }
	}

	public class FormsViewGroup : ViewGroup
	{
		public FormsViewGroup (Context context) : base (context)
		{
		}
	}

	public abstract class VisualElementRenderer<TElement> : FormsViewGroup where TElement : VisualElement
	{
		protected VisualElementRenderer (Context context) : base (context)
		{
		}

		public TElement Element { get; private set; }

		/// <summary>Shows element in this renderer, replacing the one shown before.</summary>
		public void SetElement (TElement element)
		{
			var oldElement = Element;
			Element = element;
			// Only OnElementChanged runs here. The Xamarin.Forms renderer also raises its public
			// ElementChanged event and sets up tracking and child renderers for the element, and
			// none of that exists in this stub.
			OnElementChanged (new ElementChangedEventArgs<TElement> (oldElement, element));
		}

		protected virtual void OnElementChanged (ElementChangedEventArgs<TElement> e)
		{
		}
	}

	public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
		where TView : View where TNativeView : AView
	{
		protected ViewRenderer (Context context) : base (context)
		{
		}

		public TNativeView Control { get; private set; }

		protected void SetNativeControl (TNativeView control)
		{
			// Only stores the control. The Xamarin.Forms ViewRenderer also adds the control to
			// itself as a child view.
			Control = control;
		}
	}

	public class PageRenderer : VisualElementRenderer<Page>
	{
		public PageRenderer (Context context) : base (context)
		{
		}
	}

	public class FormsEditText : EditText
	{
		public FormsEditText (Context context) : base (context)
		{
		}
	}

	public class EntryRenderer : ViewRenderer<Entry, FormsEditText>
	{
		public EntryRenderer (Context context) : base (context)
		{
		}

		protected override void OnElementChanged (ElementChangedEventArgs<Entry> e)
		{
			if (Control == null && e.NewElement != null)
				SetNativeControl (new FormsEditText (Context));
			base.OnElementChanged (e);
		}
	}

	public class WebViewRenderer : ViewRenderer<WebView, AWebView>
	{
		public WebViewRenderer (Context context) : base (context)
		{
		}

		protected override void OnElementChanged (ElementChangedEventArgs<WebView> e)
		{
			if (Control == null && e.NewElement != null)
				SetNativeControl (new AWebView (Context));
			base.OnElementChanged (e);
		}
	}

	public class ListViewRenderer : ViewRenderer<ListView, AListView>
	{
		public ListViewRenderer (Context context) : base (context)
		{
		}

		protected override void OnElementChanged (ElementChangedEventArgs<ListView> e)
		{
			if (Control == null && e.NewElement != null)
				SetNativeControl (new AListView (Context));
			if (e.NewElement != null)
				Control.Adapter = new ItemsAdapter (Context, e.NewElement);
			base.OnElementChanged (e);
		}

		/// <summary>One row per item of the list's ItemsSource; rows are blank views.</summary>
		class ItemsAdapter : BaseAdapter
		{
			readonly Context context;
			readonly ListView list;

			public ItemsAdapter (Context context, ListView list)
			{
				this.context = context;
				this.list = list;
			}

			public override int Count {
				get {
					int count = 0;
					if (list.ItemsSource != null)
						foreach (var item in list.ItemsSource)
							count++;
					return count;
				}
			}

			public override Java.Lang.Object GetItem (int position) => null;

			public override long GetItemId (int position) => position;

			public override AView GetView (int position, AView convertView, ViewGroup parent)
			{
				return convertView ?? new AView (context);
			}
		}
	}
}
