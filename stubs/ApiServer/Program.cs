// Console entry of the server replacement (see ApiServer.cs): dotnet run -- [port] [seed.json]
using System;
using System.IO;
using System.Threading;

namespace LipApiServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("LIP_API_PORT") ?? "5080");
            var seed = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "seed.json");
            using (var server = new ApiServer(port, seed).Start())
            {
                Console.WriteLine($"export LIP_API_URL={server.BaseUrl} LIP_SHOP_URL={server.BaseUrl}");
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
                stop.Wait();
            }
        }
    }
}
