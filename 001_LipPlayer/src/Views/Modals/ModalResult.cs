namespace Lip.Player.Views.Modals
{
    /// <summary>
    /// Closed is 0, so an unassigned ModalResult reads as Closed.
    /// </summary>
    public enum ModalResult
    {
        Closed,

        Completed,
    }
}
