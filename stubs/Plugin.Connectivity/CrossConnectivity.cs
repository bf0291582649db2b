// Stands in for the Xam.Plugin.Connectivity package (Plugin.Connectivity): only the network state
// the app reads. Connected unless a run or test sets IsConnected to false.
namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static Connectivity Current { get; } = new Connectivity();
    }

    public class Connectivity
    {
        public bool IsConnected { get; set; } = true;
    }
}
