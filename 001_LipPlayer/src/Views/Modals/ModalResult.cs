namespace Lip.Player.Views.Modals
{
    /// <summary>
    /// Closed is 0, so an unassigned ModalResult reads as Closed. Canceled is what a modal left by
    /// back, without a choice, returns.
    /// </summary>
    public enum ModalResult
    {
        Closed,

        Completed,

        Canceled,
    }
}
