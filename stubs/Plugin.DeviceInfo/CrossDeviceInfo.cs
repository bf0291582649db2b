// Stands in for the Xam.Plugin.DeviceInfo package (Plugin.DeviceInfo): the app's version numbers,
// taken from the version of the assembly that asks (the app), and the machine as the device model.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Plugin.DeviceInfo
{
    public static class CrossDeviceInfo
    {
        public static DeviceInfo Current { get; } = new DeviceInfo();
    }

    public class DeviceInfo
    {
        /// <summary>
        /// "Major.Minor.Build" of the calling assembly, e.g. "1.0.0".
        /// </summary>
        public string AppVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => version(Assembly.GetCallingAssembly()).ToString(3);
        }

        /// <summary>
        /// The full four-part version of the calling assembly, e.g. "1.0.0.0".
        /// </summary>
        public string AppBuild
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => version(Assembly.GetCallingAssembly()).ToString();
        }

        public string Model => Environment.MachineName;

        static Version version(Assembly assembly) => assembly.GetName().Version ?? new Version(0, 0, 0, 0);
    }
}
