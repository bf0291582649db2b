namespace Lip.Player.Model
{
    /// <summary>
    /// A check-in with its event, for lists; not stored.
    /// </summary>
    public class CheckinHistoryAndEvent
    {
        public CheckinHistoryData CheckinHistory { get; set; }
        public EventData Event { get; set; }
    }
}
