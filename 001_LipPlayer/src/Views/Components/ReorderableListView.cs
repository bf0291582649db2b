/*
 * Extends ListView with drag-to-reorder hooks that work through MessagingCenter. StartDrag and
 * CancelDrag send messages with this list as the sender. RaiseItemOrderChanged turns a reported
 * move into an ItemOrderChanged event that carries the old and new index.
 */
using System;
using Xamarin.Forms;

namespace Lip.Player.Views.Components
{
    public class ReorderableListView : ListView
    {
        public class ItemOrderChangedEventArgs : EventArgs {
            public ItemOrderChangedEventArgs(int oldIndex, int newIndex) {
                OldIndex = oldIndex;
                NewIndex = newIndex;
            }

            public int OldIndex { get; private set; }

            public int NewIndex { get; private set; }

        }

        public event EventHandler<ItemOrderChangedEventArgs> ItemOrderChanged;

        public ReorderableListView() : base(ListViewCachingStrategy.RetainElement)
        {
        }

        public void StartDrag(int index, double horizontalPos = 0.5)
        {
            try
            {
                // The index and horizontal position travel together as one Tuple payload, and
                // horizontalPos defaults to 0.5 when omitted.
                MessagingCenter.Send(this, "StartDrag", new Tuple<int, double>(index, horizontalPos));
            }
            catch (Exception)
            {
            }
        }

        public void CancelDrag()
        {
            MessagingCenter.Send(this, "CancelDrag");
        }

        public void RaiseItemOrderChanged(int oldIndex, int newIndex) {
            ItemOrderChanged?.Invoke(this, new ItemOrderChangedEventArgs(oldIndex, newIndex));
        }
    }
}
