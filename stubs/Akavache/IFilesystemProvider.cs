// Stands in for Akavache's IFilesystemProvider, which the app takes from Splat's Locator to find
// and create the folder of its databases.
using System;
using System.Reactive;

namespace Akavache
{
    public interface IFilesystemProvider
    {
        IObservable<Unit> CreateRecursive(string path);

        string GetDefaultRoamingCacheDirectory();
    }
}
