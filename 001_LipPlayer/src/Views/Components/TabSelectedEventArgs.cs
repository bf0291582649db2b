/*
 * Carries the tab chosen on the TabBar to TabSelected handlers, fixed at construction.
 */
using System;

namespace Lip.Player.Views.Components
{
    public class TabSelectedEventArgs : EventArgs
    {
        public TabType SelectedTab { get; }

        public TabSelectedEventArgs(TabType selectedTab)
        {
            SelectedTab = selectedTab;
        }
    }
}
