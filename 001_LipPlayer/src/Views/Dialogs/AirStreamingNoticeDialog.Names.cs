namespace Lip.Player.Views.Dialogs
{
    public partial class AirStreamingNoticeDialog
    {
        /// <summary>
        /// Property names its Context raises; each equals its property's name. Nested here, as a
        /// type named _ in a namespace would hide the discards of every file in it.
        /// </summary>
        static class _
        {
            public const string Remind = nameof(Remind);
            public const string ToggleCheckCommand = nameof(ToggleCheckCommand);
            public const string CancelCommand = nameof(CancelCommand);
            public const string ExecuteCommand = nameof(ExecuteCommand);
        }
    }
}
