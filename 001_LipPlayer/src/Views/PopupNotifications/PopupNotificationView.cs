/*
 * Base view for popups that sit at the bottom centre and fade by animating ShowRatio on the
 * subclass's binding context. Show runs a 0-to-1 animation and stores a callback. Hide animates
 * from the current ratio back to 0, then detaches the view and runs that callback. Both commit
 * under one animation name on this view, so starting one replaces the other part-way. HideAfter
 * schedules Hide after a delay.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Lip.Player.Views.PopupNotifications
{
    public abstract class PopupNotificationView : ContentView
    {
        /// <summary>
        /// Every member below reads this, so subclasses must have it set before Show, Hide or the
        /// flag is used.
        /// </summary>
        abstract protected PopupBindingContext popupBindingContext { get; }

        protected virtual Easing ShowAnimationEasing => Easing.Linear;
        protected virtual Easing HideAnimationEasing => Easing.Linear;
        protected virtual uint ShowAnimationLength  => 400;
        protected virtual uint HideAnimationLength  => 400;

        public Action hiddenCallback;

        public bool NeedsBottomClearlance
        {
            get => popupBindingContext.NeedsBottomClearlance;
            set
            {
                if (NeedsBottomClearlance == value)
                    return;
                popupBindingContext.NeedsBottomClearlance = value;
                // Raises the view's own bindable-object notification, separate from the context's
                // event.
                OnPropertyChanged();
            }
        }
        string path;
        public string Path
        {
            get => path;
            set
            {
                if (string.Equals(path, value, StringComparison.Ordinal))
                    return;

                path = value;
                OnPropertyChanged();
            }
        }

        public PopupNotificationView()
        {
            HorizontalOptions = LayoutOptions.Center;
            VerticalOptions = LayoutOptions.End;
            Margin = new Thickness(0);
            Padding = new Thickness(0);
        }

        public virtual PopupNotificationView Show(Action hiddenCallback = null)
        {
            // Overwrites any earlier callback, so a repeated Show keeps only the latest one.
            this.hiddenCallback = hiddenCallback;
            new Animation(v =>
            {
                popupBindingContext.ShowRatio = v;
            }, 0, 1, ShowAnimationEasing).Commit(this, "popupNotification", length: ShowAnimationLength);
            return this;
        }

        public virtual PopupNotificationView HideAfter(TimeSpan delay)
        {
            // The delay is awaited on the thread pool, and Hide is then called from there.
            Task.Run(async () =>
            {
                await Task.Delay(delay);
                Hide();
            });
            return this;
        }

        public virtual PopupNotificationView Hide()
        {
            // Starting from the current ShowRatio lets a hide begin part-way. For example, at 0.6
            // it fades from 0.6 to 0 over the full hide length.
            new Animation(v =>
            {
                popupBindingContext.ShowRatio = v;
            }, popupBindingContext.ShowRatio, 0, ShowAnimationEasing).Commit(this, "popupNotification", length: HideAnimationLength, finished: (v, cancelled) =>
            {
                // Detaches once the fade ends or is replaced, then runs the callback. (Forms runs
                // an Animation's own finished action only for child animations, never the root.)
                Parent = null;
                hiddenCallback?.Invoke();
            });
            return this;
        }
    }
}
