/*
 * Base for a pending popup: NotifyAt stores construction time in UTC, Path is the identity
 * PopupContext dedupes and dismisses by, and subclasses build the view.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Lip.Player.Util;
using Lip.Player.Views.PopupNotifications;

namespace Lip.Player.Contexts
{
    public abstract class PopupNotification
    {
        public DateTime NotifyAt { get; } = DateTime.UtcNow;

        public abstract string Path { get; }

        protected PopupNotification()
        {
        }

        public abstract Task<PopupNotificationView> CreateViewAsync(NavigationCommandFacroy navExec);
    }
}
