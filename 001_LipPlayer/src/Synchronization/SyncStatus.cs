namespace Lip.Player.Synchronization
{
    /// <summary>
    /// None is 0, so an unset status reads as None.
    /// </summary>
    public enum SyncStatus
    {
        None,
        Accessing,
        Busy,
        Failed,
        // Sent on SyncPaths.CheckinNotifications around a geofence check (002 GeofenceReceiver).
        Transfering,
        NoTransfer,
    }
}
