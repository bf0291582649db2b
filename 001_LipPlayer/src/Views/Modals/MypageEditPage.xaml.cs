/*
 * Reads the stored channel order and event list into two observable collections on the context.
 * Each is sorted by its stored Order, and each row gets a name looked up by ID. A pan on a row's
 * handle starts a drag in the matching list view at the item's current index, and the list's
 * order-changed event moves the same item in the collection, so save sees what is shown. Saving
 * numbers each list afresh from its position, sends it to the server, then writes the same numbers
 * to the local store. A list that was never loaded stays null and is skipped.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Lip.Player.api;
using Lip.Player.Model;
using Lip.Player.Views.Components;
using Lip.Player.Views.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Lip.Player.Model.Repositories;

namespace Lip.Player.Views.Modals
{
    /// <summary>
    /// The user's channels and events in their order; rows are dragged by their handle, and events
    /// can be hidden from the my page. Saving sends both lists to the server and stores them.
    /// Back leaves without saving.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MypageEditPage : BaseModalPage<ModalResult>
    {
        /// <summary>
        /// A channel row; Name is null when the channel record is not found at load.
        /// </summary>
        public class ChannelItem
        {
            public long ChannelID { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// An event row; Visible is the inverse of the stored Hide flag, flipped at load and again
        /// at save.
        /// </summary>
        public class EventItem
        {
            public long EventID { get; set; }
            public string Name { get; set; }
            public bool Visible { get; set; }
        }

        public class Context : BaseBindingContext
        {
            private ObservableCollection<ChannelItem> channels;
            private ObservableCollection<EventItem> events;

            /// <summary>
            /// Null while the user's list has never been stored; then nothing is sent for it.
            /// </summary>
            public ObservableCollection<ChannelItem> Channels { get => channels; set => SetProperty(ref channels, value); }

            /// <summary>
            /// Null while no event list is stored; save then sends nothing for events.
            /// </summary>
            public ObservableCollection<EventItem> Events { get => events; set => SetProperty(ref events, value); }

            public ICommand SaveCommand { get; set; }
        }

        private Context context = new Context();

        protected override BaseBindingContext BaseContext => context;

        public MypageEditPage()
        {
            // Each list's server request comes before its local store, so if a request throws, the
            // stored copy is left as it was and Close is not reached.
            context.SaveCommand = navExec.CreateWithIndicator(async () =>
            {
                if (context.Channels != null)
                {
                    // Order comes from position only: rows A, B, C with C dragged to the top
                    // become C=1, A=2, B=3.
                    var channels = context.Channels.Select((c, i) => new SetMyChannels.Channel { ChannelID = c.ChannelID, Order = i + 1 }).ToList();
                    await SetMyChannels.RequestAsync(channels);
                    await MyChannelOrder.Update(new ChannelOrderData
                    {
                        Channels = channels.Select(c => new ChannelOrderData.ChannelOrder { ChannelID = c.ChannelID, Order = c.Order }).ToList(),
                    });
                }
                if (context.Events != null)
                {
                    // A switched-off event at the top is sent as Order 1 with Hide true.
                    var events = context.Events.Select((e, i) => new SetMyEvents.MyEvent { EventID = e.EventID, Order = i + 1, Hide = !e.Visible }).ToList();
                    await SetMyEvents.RequestAsync(events);
                    await MyEvents.Update(new MyEventData
                    {
                        MyEvents = events.Select(e => new MyEventData.MyEvent { EventID = e.EventID, Order = e.Order, Hide = e.Hide }).ToList(),
                    });
                }
                Close(ModalResult.Completed);
            });

            InitializeComponent();
            initilizeStatusBar();
        }

        protected override async void onInitilize()
        {
            base.onInitilize();
            await load();
        }

        private async Task load()
        {
            // A null order means none was ever stored, and Channels then stays null.
            var channelOrder = await MyChannelOrder.GetAsync();
            if (channelOrder != null)
            {
                var channels = new ObservableCollection<ChannelItem>();
                foreach (var c in channelOrder.Channels.OrderBy(c => c.Order))
                {
                    // Names are fetched one by one, with the ID as a string key; a missing channel
                    // keeps its row with a null name.
                    channels.Add(new ChannelItem { ChannelID = c.ChannelID, Name = (await Repositories.Channels.GetAsync(c.ChannelID.ToString()))?.Name });
                }
                context.Channels = channels;
            }

            var myEvents = await MyEvents.GetAsync();
            if (myEvents != null)
            {
                var events = new ObservableCollection<EventItem>();
                foreach (var me in myEvents.MyEvents.OrderBy(me => me.Order))
                {
                    events.Add(new EventItem { EventID = me.EventID, Name = (await GetEventAsync(me.EventID))?.Name, Visible = !me.Hide });
                }
                context.Events = events;
            }
        }

        private void onChannelDragged(object sender, PanUpdatedEventArgs e)
        {
            withContentContext<ChannelItem>(sender, item =>
            {
                // Only the Started phase begins a drag, at the item's index in Channels.
                if (e.StatusType == GestureStatus.Started)
                {
                    channelsList.StartDrag(context.Channels.IndexOf(item));
                }
            });
        }

        private void onEventDragged(object sender, PanUpdatedEventArgs e)
        {
            withContentContext<EventItem>(sender, item =>
            {
                if (e.StatusType == GestureStatus.Started)
                {
                    eventsList.StartDrag(context.Events.IndexOf(item));
                }
            });
        }

        /// <summary>
        /// Mirrors the list's move in the collection; without it save would send the order from
        /// before the drag.
        /// </summary>
        private void onChannelOrderChanged(object sender, ReorderableListView.ItemOrderChangedEventArgs e)
            => context.Channels.Move(e.OldIndex, e.NewIndex);

        private void onEventOrderChanged(object sender, ReorderableListView.ItemOrderChangedEventArgs e)
            => context.Events.Move(e.OldIndex, e.NewIndex);
    }
}
