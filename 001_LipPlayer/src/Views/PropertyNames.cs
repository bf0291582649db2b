using System.ComponentModel;

namespace Lip.Player.Views
{
    /// <summary>
    /// Property names that binding contexts raise changes for; each equals its property's name.
    /// </summary>
    public static class zh
    {
        public const string LoginID = nameof(LoginID);
        public const string HandleName = nameof(HandleName);
        public const string ExistUserName = nameof(ExistUserName);
        public const string Area = nameof(Area);
        public const string Thumbnail = nameof(Thumbnail);
        public const string EventName = nameof(EventName);
        public const string EventData = nameof(EventData);
    }

    public static class PropertyChangedArgs
    {
        public static readonly PropertyChangedEventArgs ClickedCommand = new PropertyChangedEventArgs(nameof(ClickedCommand));
    }
}
