/*
 * Members are declared from High to Low, so High is 0 and the default.
 */
namespace Lip.Player.Synchronization
{
    public enum QueuePriority
    {
        High,
        Medium,
        Low,
    }
}
