/*
 * Adds drag-to-reorder to a Forms ListView on Android. When an element is attached, the native
 * list's adapter is wrapped so that each row view it produces gets this renderer as drag listener
 * and is remembered by position. A StartDrag message hides the chosen row and starts a platform
 * drag carrying a DragState. As the drag enters other rows, those rows slide by one row height and
 * DragState.Index follows the prospective slot. When the drag ends, translations are reset, the
 * hidden row reappears and the element receives the original and final indexes; CancelDrag resets
 * the rows without reporting.
 */
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Java.Lang;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using static Lip.Player.Droid.Views.ReorderableListViewRenderer;
using Components = Lip.Player.Views.Components;
using ListView = Xamarin.Forms.ListView;
using Point = Android.Graphics.Point;
using View = Android.Views.View;

[assembly: ExportRenderer(typeof(Components.ReorderableListView), typeof(Lip.Player.Droid.Views.ReorderableListViewRenderer))]
namespace Lip.Player.Droid.Views
{
    public class ReorderableListViewRenderer : ListViewRenderer, View.IOnDragListener
    {
        ReorderableListViewAdapter adapter;
        /// <summary>
        /// Rows whose visibility or offset was changed during a drag, so they can be restored; a
        /// row entered twice appears twice, which only restores it twice.
        /// </summary>
        List<View> translatedItems = new List<View>();

        public ReorderableListViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ListView> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                MessagingCenter.Unsubscribe<Components.ReorderableListView, Tuple<int, double>>(this, "StartDrag");
                MessagingCenter.Unsubscribe<Components.ReorderableListView>(this, "CancelDrag");
            }

            if (e.NewElement != null)
            {
                // Must follow base.OnElementChanged, which creates Control and its adapter; the
                // wrapper then replaces that adapter.
                adapter = new ReorderableListViewAdapter(Control.Adapter, this);
                Control.Adapter = adapter;
                MessagingCenter.Subscribe<Components.ReorderableListView, Tuple<int, double>>(this, "StartDrag", onStartDrag);
                MessagingCenter.Subscribe<Components.ReorderableListView>(this, "CancelDrag", onCancelDrag);
            }
        }

        private void onStartDrag(Components.ReorderableListView obj, Tuple<int, double> param)
        {
            if (obj != Element)
            {
                return;
            }

            var index = param.Item1;
            var horizontalPos = param.Item2;

            // The wrapper's positions include header rows, e.g. index 2 with one header looks up
            // position 3; null means no view exists for that row yet.
            var view = adapter.GetViewAt(index + Control.HeaderViewsCount);
            if (view == null)
            {
                return;
            }

            // The DragState travels as the drag's local state, which lets OnDrag ignore drags that
            // did not start here.
            var dragState = new DragState(index, view);
            // The platform drag call requires clip data; the empty text carries nothing because
            // all state is in DragState.
            ClipData data = ClipData.NewPlainText(string.Empty, string.Empty);
            view.Visibility = ViewStates.Invisible;
            translatedItems.Add(view);

            // StartDragAndDrop is used on API level 24 (N) and later, and StartDrag on earlier
            // versions.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.N)
                view.StartDragAndDrop(data, new CustomShadow(view, horizontalPos), dragState, 0);
            else
                view.StartDrag(data, new CustomShadow(view, horizontalPos), dragState, 0);
        }

        private void onCancelDrag(Components.ReorderableListView obj)
        {
            // The sender is not compared with Element, so a CancelDrag from any
            // ReorderableListView resets this renderer's rows.
            foreach (var item in translatedItems)
            {
                item.Visibility = ViewStates.Visible;
                item.TranslationY = 0;
            }
            translatedItems.Clear();
        }

        public bool OnDrag(View sender, DragEvent e)
        {
            var nativeList = Element as Components.ReorderableListView;

            var dragState = e.LocalState as DragState;
            // Events delivered to the list itself or without a DragState are declined; every other
            // row event returns true so the row keeps receiving later drag events.
            if (sender == Control || dragState == null)
                return false;

            switch (e.Action)
            {
                case DragAction.Entered:
                    // Each entered row slides aside and becomes the dragged item's prospective
                    // slot.
                    var oldPosition = temporaryInsertView(sender, dragState);
                    dragState.Index = oldPosition;
                    translatedItems.Add(sender);
                    Control.Invalidate();
                    break;
                case DragAction.Ended:
                    // Ended is delivered to every listening row, so Done ensures the order change
                    // is reported only once.
                    if (!dragState.Done)
                    {
                        dragState.Done = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            foreach (var item in translatedItems)
                            {
                                item.TranslationY = 0;
                            }
                            translatedItems.Clear();
                            dragState.View.Visibility = ViewStates.Visible;
                            // Reports the original and final slot; the element is expected to
                            // reorder its items, since the rows here are only visually shifted.
                            nativeList.RaiseItemOrderChanged(dragState.OriginalIndex, dragState.Index);
                        });
                    }
                    break;
                case DragAction.Exited:
                    break;
                default:
                    break;
            }

            return true;
        }

        private int temporaryInsertView(View view, DragState item)
        {
            // Converts the row's list position to an item index, then adjusts for an earlier
            // shift. With no headers, a row at list position 3 gives 2; if that row had already
            // moved down it counts as 3, and if it had moved up it counts as 1.
            var position = Control.GetPositionForView(view) - Control.HeaderViewsCount - 1;
            if (view.TranslationY > 0)
                position++;
            else if (view.TranslationY < 0)
                position--;

            // When the dragged item currently sits after this row (Index 4, position 2), the row
            // moves down by one dragged-row height; otherwise it moves up.
            var direction = item.Index > position ? +1 : -1;
            var newTranslation = view.TranslationY + direction * item.View.Height;
            var anim = Android.Animation.ObjectAnimator.OfFloat(view, "TranslationY", view.TranslationY, newTranslation);
            // A 100 ms animation lets rows slide rather than jump.
            anim.SetDuration(100);
            anim.Start();

            return position;
        }

        public class ReorderableListViewAdapter : BaseAdapter, IWrapperListAdapter
        {
            IListAdapter adapter;
            IOnDragListener dragListener;
            /// <summary>
            /// Holds the last view returned for each position; entries are never removed, so a
            /// recycled view can still be listed under an earlier position.
            /// </summary>
            Dictionary<int, View> positionView = new Dictionary<int, View>();

            public ReorderableListViewAdapter(IListAdapter adapter, IOnDragListener dragListener)
            {
                this.adapter = adapter;
                this.dragListener = dragListener;
            }

            public override int Count => adapter.Count;

            public IListAdapter WrappedAdapter => adapter;

            public override Java.Lang.Object GetItem(int position)
            {
                return adapter.GetItem(position);
            }

            public override long GetItemId(int position)
            {
                return adapter.GetItemId(position);
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var itemView = adapter.GetView(position, convertView, parent);
                // Each row view gets the drag listener as it is created or rebound.
                itemView.SetOnDragListener(dragListener);
                positionView[position] = itemView;
                return itemView;
            }

            public View GetViewAt(int position)
            {
                if (positionView.ContainsKey(position))
                {
                    return positionView[position];
                }

                return null;
            }

            public override void RegisterDataSetObserver(DataSetObserver observer)
            {
                base.RegisterDataSetObserver(observer);
                // Observers are registered on both the wrapper and the wrapped adapter, so data
                // changes in the wrapped adapter reach the list.
                WrappedAdapter.RegisterDataSetObserver(observer);
            }

            public override void UnregisterDataSetObserver(DataSetObserver observer)
            {
                base.UnregisterDataSetObserver(observer);
                WrappedAdapter.UnregisterDataSetObserver(observer);
            }
        }

        /// <summary>
        /// Keeps the base shadow's size but moves its touch point horizontally to a fraction of the
        /// width, e.g. 0.25 on a 400-pixel shadow gives X = 100; the vertical touch point stays
        /// where the base put it.
        /// </summary>
        class CustomShadow : View.DragShadowBuilder
        {
            double horizontalPos;

            public CustomShadow(View v, double horizontalPos = 0.5) : base(v)
            {
                this.horizontalPos = horizontalPos;
            }

            public override void OnProvideShadowMetrics(Point outShadowSize, Point outShadowTouchPoint)
            {
                base.OnProvideShadowMetrics(outShadowSize, outShadowTouchPoint);
                outShadowTouchPoint.X = (int)(outShadowSize.X * horizontalPos);
            }
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be passed through Android as the drag's local
        /// state.
        /// </summary>
        public class DragState : Java.Lang.Object
        {
            public DragState(int index, View view, object dataItem = null)
            {
                // Index starts equal to OriginalIndex and is updated as the drag enters other
                // rows.
                OriginalIndex = Index = index;
                View = view;
                Item = dataItem;
            }

            public bool Done { get; set; }

            public int Index { get; set; }

            public int OriginalIndex { get; }

            public object Item { get; }

            public View View { get; }
        }
    }
}
