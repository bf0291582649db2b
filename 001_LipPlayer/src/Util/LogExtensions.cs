using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Akavache;
using Splat;

namespace Lip.Player.Util
{
    public static class LogExtensions
    {
        static readonly object fileLock = new object();

        /// <summary>
        /// Folder of the daily log files ("yyyyMMdd.log"), beside the app's databases;
        /// UploadLogsTask prunes and uploads what is in it.
        /// </summary>
        public static string LogDirectory { get; set; } = Path.Combine(
            Locator.Current.GetService<IFilesystemProvider>()?.GetDefaultRoamingCacheDirectory()
                ?? Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "logs");

        /// <summary>
        /// Appends the exception with the place that caught it to today's log file.
        /// A log that cannot be written is dropped, so logging never adds a failure of its own.
        /// </summary>
        public static void error(this Exception e, [CallerFilePath] string file = "", [CallerLineNumber] int line = 0, [CallerMemberName] string member = "")
        {
            var now = DateTime.Now;
            var text = $"{now:yyyy/MM/dd HH:mm:ss} ERROR {Path.GetFileName(file.Replace('\\', '/'))}:{line} {member}: {e}{Environment.NewLine}";
            Debug.WriteLine(text);
            try
            {
                lock (fileLock)
                {
                    Directory.CreateDirectory(LogDirectory);
                    File.AppendAllText(Path.Combine(LogDirectory, $"{now:yyyyMMdd}.log"), text);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Runs act and writes how long it took to the debug output.
        /// </summary>
        public static void Bench(Action act, string label)
        {
            var watch = Stopwatch.StartNew();
            act();
            watch.Stop();
            Debug.WriteLine($"{label}: {watch.Elapsed.TotalMilliseconds:0.0} ms");
        }
    }
}
