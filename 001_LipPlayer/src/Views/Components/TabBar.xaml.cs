using System;
using Lip.Player.Contexts;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Components
{
    /// <summary>
    /// The bottom bar of the root pages. It marks CurrentTab, raises TabSelected with the tapped
    /// tab and shows a badge where something new waits: check-in areas, unread news, unread
    /// messages (kept under settings).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabBar : ContentView
    {
        public static readonly BindableProperty CurrentTabProperty =
            BindableProperty.Create(nameof(CurrentTab), typeof(TabType), typeof(TabBar), TabType.Events,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    ((TabBar)bindable).updateSelection();
                });

        public TabType CurrentTab
        {
            get => (TabType)GetValue(CurrentTabProperty);
            set => SetValue(CurrentTabProperty, value);
        }

        public event EventHandler<TabSelectedEventArgs> TabSelected;

        public TabBar()
        {
            InitializeComponent();
            updateSelection();
            UpdateState();
        }

        /// <summary>
        /// Refreshes the badges from the current notification counts.
        /// </summary>
        public void UpdateState()
        {
            checkinBadge.IsVisible = PopupContext.Instance.HasCheckableAreas;
            feedsBadge.IsVisible = PopupContext.Instance.HasUnreadFeeds;
            settingsBadge.IsVisible = PopupContext.Instance.HasUnreadMessages;
        }

        void updateSelection()
        {
            eventsSelected.IsVisible = CurrentTab == TabType.Events;
            mypageSelected.IsVisible = CurrentTab == TabType.Mypage;
            checkinSelected.IsVisible = CurrentTab == TabType.Checkin;
            feedsSelected.IsVisible = CurrentTab == TabType.Feeds;
            settingsSelected.IsVisible = CurrentTab == TabType.Settings;
        }

        void onTabClicked(object sender, EventArgs e)
        {
            TabType tab;
            if (sender == mypageTab) tab = TabType.Mypage;
            else if (sender == checkinTab) tab = TabType.Checkin;
            else if (sender == feedsTab) tab = TabType.Feeds;
            else if (sender == settingsTab) tab = TabType.Settings;
            else tab = TabType.Events;

            TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
        }
    }
}
