/*
 * Names two notification messages; SkinChanged is 0, so it is the default value.
 */
namespace Lip.Player.Contexts
{
    public enum NotificationMessage
    {
        SkinChanged,
        AccountChanged,
    }
}
