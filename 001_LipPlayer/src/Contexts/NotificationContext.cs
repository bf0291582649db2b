/*
 * Wraps the Xamarin.Forms MessagingCenter with the single NotificationContext.Instance as sender.
 * Its instance methods take raw string paths. The NotificationUtil extensions use a
 * NotificationMessage's ToString() as the message name, so both routes reach the same subscribers
 * when the strings match. MessagingCenter matches subscriptions by sender type, message name and
 * argument type.
 */
using System;
using Xamarin.Forms;

namespace Lip.Player.Contexts
{
    public class NotificationContext
    {
        public static NotificationContext Instance { get; } = new NotificationContext();

        public void Notify(string path)
        {
            MessagingCenter.Send(this, path);
        }

        public void Subscribe(object subscriber, string path, Action<NotificationContext> act)
        {
            MessagingCenter.Subscribe(subscriber, path, act);
        }

        public void Unsubscribe(object subscriber, string path)
        {
            MessagingCenter.Unsubscribe<NotificationContext>(subscriber, path);
        }
    }

    public static class NotificationUtil
    {
        public static void Notify(this NotificationMessage message)
        {
            MessagingCenter.Send(NotificationContext.Instance, message.ToString());
        }

        /// <summary>
        /// MessagingCenter also matches on TArg, so only subscribers registered through
        /// Subscribe&lt;TArg&gt; with the same type receive this. Argument-less subscribers do not.
        /// </summary>
        public static void Notify<TArg>(this NotificationMessage message, TArg arg)
        {
            MessagingCenter.Send(NotificationContext.Instance, message.ToString(), arg);
        }

        public static void Subscribe(this NotificationMessage message, object subscriber, Action<NotificationContext> act)
        {
            MessagingCenter.Subscribe(subscriber, message.ToString(), act);
        }

        public static void Subscribe<TArg>(this NotificationMessage message, object subscriber, Action<NotificationContext, TArg> act)
        {
            MessagingCenter.Subscribe(subscriber, message.ToString(), act);
        }

        /// <summary>
        /// This removes only argument-less subscriptions. MessagingCenter keeps subscriptions made
        /// through Subscribe&lt;TArg&gt; separate by argument type.
        /// </summary>
        public static void Unsubscribe(this NotificationMessage message, object subscriber)
        {
            MessagingCenter.Unsubscribe<NotificationContext>(subscriber, message.ToString());
        }
    }
}
