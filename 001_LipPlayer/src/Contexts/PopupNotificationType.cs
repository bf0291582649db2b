/*
 * Names three popup notification kinds; Checkin is 0, so it is the default value.
 */
namespace Lip.Player.Contexts
{
    public enum PopupNotificationType
    {
        Checkin,
        Feed,
        MessageBox,
    }
}
