// Stands in for Mono.Android's Android.Widget: the layouts, list and adapter types the app's
// renderers use. Lists keep their adapter; nothing is laid out, so no rows are on show.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/FrameLayout", DoNotGenerateAcw = true)]
	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context)
		{
		}

		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class AbsoluteLayout : ViewGroup
	{
		public AbsoluteLayout (Context context) : base (context)
		{
		}
	}

	public class TextView : View
	{
		public TextView (Context context) : base (context)
		{
		}
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context)
		{
		}
	}

	public interface IAdapter : IJavaObject
	{
		int Count { get; }

		Java.Lang.Object GetItem (int position);

		long GetItemId (int position);

		View GetView (int position, View convertView, ViewGroup parent);

		void RegisterDataSetObserver (DataSetObserver observer);

		void UnregisterDataSetObserver (DataSetObserver observer);
	}

	public interface IListAdapter : IAdapter
	{
	}

	public interface IWrapperListAdapter : IListAdapter
	{
		IListAdapter WrappedAdapter { get; }
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		readonly List<DataSetObserver> observers = new List<DataSetObserver> ();

		public abstract int Count { get; }

		public abstract Java.Lang.Object GetItem (int position);

		public abstract long GetItemId (int position);

		public abstract View GetView (int position, View convertView, ViewGroup parent);

		public virtual void RegisterDataSetObserver (DataSetObserver observer)
		{
			// Null and repeated observers are accepted here; Android's DataSetObservable throws on
			// either.
			lock (observers)
				observers.Add (observer);
		}

		public virtual void UnregisterDataSetObserver (DataSetObserver observer)
		{
			lock (observers)
				observers.Remove (observer);
		}

		public void NotifyDataSetChanged ()
		{
			DataSetObserver[] current;
			lock (observers)
				current = observers.ToArray ();
			// Observers are told in the order they registered; Android's DataSetObservable goes
			// from the last registered to the first.
			foreach (var observer in current)
				observer.OnChanged ();
		}
	}

	public abstract class AbsListView : ViewGroup
	{
		protected AbsListView (Context context) : base (context)
		{
		}

		public event EventHandler<ScrollEventArgs> Scroll;

		public class ScrollEventArgs : EventArgs
		{
			public ScrollEventArgs (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
			{
				View = view;
				FirstVisibleItem = firstVisibleItem;
				VisibleItemCount = visibleItemCount;
				TotalItemCount = totalItemCount;
			}

			public AbsListView View { get; }

			public int FirstVisibleItem { get; }

			public int VisibleItemCount { get; }

			public int TotalItemCount { get; }
		}
	}

	public class ListView : AbsListView
	{
		public const int InvalidPosition = -1;

		public ListView (Context context) : base (context)
		{
		}

		/// <summary>
		/// Setting an adapter only stores it here; Android's ListView also registers an observer on
		/// it and asks it for rows.
		/// </summary>
		public IListAdapter Adapter { get; set; }

		public int HeaderViewsCount => 0;

		/// <summary>No rows are laid out, so no view is at a position.</summary>
		public int GetPositionForView (View view) => InvalidPosition;
	}
}
