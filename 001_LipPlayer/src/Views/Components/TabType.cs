/*
 * Events is 0 and the default tab type; Home is declared last, with value 5.
 */
namespace Lip.Player.Views.Components
{
    public enum TabType
    {
        Events,
        Mypage,
        Checkin,
        Feeds,
        Settings,
        Home
    }
}
