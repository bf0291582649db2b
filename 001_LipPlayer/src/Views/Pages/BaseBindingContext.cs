/*
 * Serves as the base binding context for pages. It implements INotifyPropertyChanged and gives
 * subclasses several ways to raise the change event. All of them funnel into one PropertyChanged
 * invocation, which does nothing when no handler is attached. The layout values (clearances, bar
 * heights and the AiForms flag) are fixed when each instance is built, so they never raise
 * changes. SetProperty is the usual path for settable properties: it compares with object.Equals
 * before it stores.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Lip.Player.Views.Pages
{
    using Lip.Player.Util;
    using Services;
    public class BaseBindingContext : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        NavigationCommandFacroy navExec;
        /// <summary>
        /// An equal value returns early, so reassigning the same object raises nothing.
        /// </summary>
        public NavigationCommandFacroy NavExec { get => navExec; set {
                if (object.Equals(navExec, value))
                    return;
                navExec = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Read from DeviceInfoService once per instance at construction; later changes there are
        /// not seen by this object.
        /// </summary>
        public double TopClearance { get; } = DeviceInfoService.TopClearance;
        public double BottomClearance { get; } = DeviceInfoService.BottomClearance;
        public double TopBarHeight { get; } = 48;
        public double BottomBarHeight { get; } = 48;
        public bool CanUseAiForms { get; } = DeviceInfoService.CanUseAiForms;
        public BaseBindingContext() { }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChanged?.Invoke(this, args);
        }

        /// <summary>
        /// raisePropertyChanged, Notice and Set are aliases that route to the same helpers.
        /// </summary>
        protected void raisePropertyChanged(string propertyName) => OnPropertyChanged(propertyName);

        protected void Notice([CallerMemberName] string propertyName = null) => OnPropertyChanged(propertyName);

        /// <summary>
        /// Stores the value and raises the change; an equal value changes nothing and returns false.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
                return false;
            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected bool Set<T>(ref T storage, T value, string propertyName) => SetProperty(ref storage, value, propertyName);
    }
}
