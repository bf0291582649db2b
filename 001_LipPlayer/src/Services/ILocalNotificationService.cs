/*
 * Declares scheduling of a titled message that returns an int, a receive method taking the same
 * title and message pair, and a NotificationReceived event.
 */
namespace Lip.Player.Services
{
    using System;

    public interface ILocalNotificationService
    {
        event EventHandler NotificationReceived;

        void Initialize();

        int ScheduleNotification(string title, string message);

        void ReceiveNotification(string title, string message);
    }
}
