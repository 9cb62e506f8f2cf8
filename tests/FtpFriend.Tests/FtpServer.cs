/*
 * Gives the "ftp" test collection one real FTP server plus small reflection and timing helpers.
 * FtpServer picks a free loopback port, starts pyftpdlib on it with write access to a fresh
 * temporary root, and polls until a TCP connect succeeds. xUnit builds it once for every class in
 * the collection and disposes it afterwards, which kills the process and deletes the root.
 * Parallel test runs are switched off for the assembly, so only one test at a time uses the shared
 * server, the process-wide working directory and the registry.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FtpFriend.Tests
{
    /// <summary>
    /// Debian's pyftpdlib on a free 127.0.0.1 port, serving a temporary folder to tester/secret.
    /// </summary>
    public sealed class FtpServer : IDisposable
    {
        public const string User = "tester";
        public const string Password = "secret";
        public readonly string Root = Helpers.NewTempDir();
        public readonly string Address;
        private readonly Process process;

        public FtpServer()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 lets the system choose a free port, which is read back before the listener
            // stops so that pyftpdlib can bind it.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Address = "127.0.0.1:" + port;

            ProcessStartInfo info = new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d \"" + Root + "\" -u " + User + " -P " + Password);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            process = Process.Start(info);
            // Both redirected streams are read and thrown away, so the server never blocks writing
            // to a full pipe.
            process.OutputDataReceived += delegate { };
            process.ErrorDataReceived += delegate { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();

            // It tries up to 100 times, 100 ms apart (about ten seconds), then gives up with the
            // exception below.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) { return; }
                }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new InvalidOperationException("pyftpdlib did not start on port " + port);
        }

        public void Dispose()
        {
            if (!process.HasExited) { process.Kill(); }
            // Waits up to five seconds for the process to end before its root folder is deleted.
            process.WaitForExit(5000);
            Directory.Delete(Root, true);
        }
    }

    [CollectionDefinition("ftp")]
    public class FtpCollection : ICollectionFixture<FtpServer> { }

    public static class Helpers
    {
        private const BindingFlags anyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static string NewTempDir()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "ftpfriend-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            return sDir;
        }

        public static object Call(object target, string sMethod, Type[] types, params object[] args)
        {
            try
            {
                // The types array picks the exact overload. A method that throws surfaces with its
                // own exception rather than TargetInvocationException, so Assert.ThrowsAny and
                // message checks see it.
                return target.GetType().GetMethod(sMethod, anyInstance, null, types, null).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static T Field<T>(object target, string sField)
        {
            return (T)target.GetType().GetField(sField, anyInstance).GetValue(target);
        }

        public static bool WaitFor(Func<bool> condition)
        {
            // Checks up to 200 times, 50 ms apart (about ten seconds), then returns the
            // condition's final value.
            for (int i = 0; i < 200 && !condition(); i++) { Thread.Sleep(50); }
            return condition();
        }
    }

    /// <summary>
    /// Runs posted callbacks at once, in the order they are posted, as the form's message loop does.
    /// </summary>
    public sealed class InOrderContext : SynchronizationContext
    {
        /// <summary>
        /// The lock keeps callbacks posted from different threads from running at the same time.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state) { lock (this) { d(state); } }
    }
}
