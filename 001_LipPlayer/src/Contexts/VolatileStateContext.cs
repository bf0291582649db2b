/*
 * Keeps the events and my page view scroll offsets in memory, shared through Instance; Reset sets
 * both back to zero.
 */
namespace Lip.Player.Contexts
{
    public class VolatileStateContext
    {
        public static VolatileStateContext Instance { get; } = new VolatileStateContext();

        #region 状態管理プロパティ
        public double EventsViewScroll { get; set; }
        public double MypageViewScroll { get; set; }
        #endregion


        public VolatileStateContext()
        {
        }

        public void Reset()
        {
            EventsViewScroll = 0;
            MypageViewScroll = 0;
        }
    }
}
