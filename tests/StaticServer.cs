/*
 * Serves a fresh temporary folder over HTTP through a python3 http.server child process, for tests
 * that need files at a URL. The constructor picks a free loopback port, starts the server and
 * waits for it to answer. Dispose stops the process and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Security.Tests
{
    /// <summary>
    /// A folder served over HTTP on 127.0.0.1 by Python's http.server, for as long as the test runs.
    /// </summary>
    sealed class StaticServer : IDisposable
    {
        public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        public readonly string Url;
        readonly Process process;

        public StaticServer()
        {
            // Binding port 0 makes the system pick a free port, which is read back and then
            // released for the server to take.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            process = Process.Start(new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 " + port + " --directory " + Folder) { UseShellExecute = false });
            // Up to 50 tries 100 ms apart, about five seconds; the constructor returns either way.
            for (int i = 0; i < 50; i++)
            {
                try { new WebClient().DownloadString(Url); return; }
                catch (WebException) { Thread.Sleep(100); }
            }
        }

        public void Dispose()
        {
            process.Kill();
            Directory.Delete(Folder, true);
        }
    }
}
