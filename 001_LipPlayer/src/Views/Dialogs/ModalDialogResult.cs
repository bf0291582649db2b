/*
 * Closed is 0 and the default; NeedsAccount is declared last, with value 4.
 */
namespace Lip.Player.Views.Dialogs
{
    public enum ModalDialogResult
    {
        Closed,

        Completed,

        Yes,

        No,

        NeedsAccount,
    }
}
