namespace Lip.Player.Services
{
    /// <summary>
    /// The routers over the app's embedded resources (001_LipPlayer/Resources). Sound paths carry
    /// their own "sounds/" folder, so the sound router starts at the resources' root.
    /// </summary>
    public static class ContentRouterFactory
    {
        public static ContentRouter SoundRouter { get; } = new ContentRouter("Resources");

        public static ContentRouter LocalWebRouter { get; } = new ContentRouter("Resources/web");

        public static ContentRouter StringsRouter { get; } = new ContentRouter("Resources/strings");
    }
}
