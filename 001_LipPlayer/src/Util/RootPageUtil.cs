using Lip.Player.Views.Components;
using Lip.Player.Views.Pages.Root;
using Xamarin.Forms;

namespace Lip.Player.Util
{
    public static class RootPageUtil
    {
        /// <summary>
        /// A new root page for the tab. Home has no page of its own and opens the events page,
        /// the page the app starts on.
        /// </summary>
        public static Page GeneratePage(TabType tab)
        {
            switch (tab)
            {
                case TabType.Mypage:
                    return new RootMyeventsPage();
                case TabType.Checkin:
                    return new RootCheckinPage();
                case TabType.Feeds:
                    return new RootFeedsPage();
                case TabType.Settings:
                    return new RootSettingsPage();
                case TabType.Events:
                case TabType.Home:
                default:
                    return new RootEventsPage();
            }
        }
    }
}
