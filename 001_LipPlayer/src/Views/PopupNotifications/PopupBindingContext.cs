/*
 * Holds the state a popup's bindings read: ShowRatio, which the view's animations move between 0
 * and 1, and the bottom-clearance flag. Each setter ignores an equal value and otherwise raises
 * PropertyChanged. The flag also raises BottomClearance and a DisplayHeight that subclasses such
 * as OfflinePopup's Context declare.
 */
using System.ComponentModel;

namespace Lip.Player.Views.PopupNotifications
{
    public class PopupBindingContext : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Gives the device bottom clearance when the flag is set, else 0. It has no setter, so
        /// only the flag's change announces it.
        /// </summary>
        public double BottomClearance => NeedsBottomClearlance ? Services.DeviceInfoService.BottomClearance : 0;

        double showRatio = 0;
        public double ShowRatio
        {
            get => showRatio;
            set
            {
                // This is an exact double comparison, so an animation frame that repeats the same
                // value raises nothing.
                if (showRatio == value)
                    return;
                showRatio = value;
                OnPropertyChanged(nameof(ShowRatio));
            }
        }

        bool needsBottomClearlance = false;
        public bool NeedsBottomClearlance
        {
            get => needsBottomClearlance;
            set
            {
                if (needsBottomClearlance == value)
                    return;
                needsBottomClearlance = value;
                // BottomClearance is derived from this flag, and each popup's DisplayHeight from
                // that, so their changes are raised too. Otherwise bindings to them would keep the
                // old value.
                OnPropertyChanged(nameof(BottomClearance));
                // Passed as a string because only subclasses declare DisplayHeight.
                OnPropertyChanged("DisplayHeight");
                OnPropertyChanged(nameof(NeedsBottomClearlance));
            }
        }

        public PopupBindingContext() { }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// NotifyPropertyChanged and changed are aliases of OnPropertyChanged.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName) => OnPropertyChanged(propertyName);

        protected void changed(string propertyName) => OnPropertyChanged(propertyName);

        protected void RaisePropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChanged?.Invoke(this, args);
        }
    }
}
