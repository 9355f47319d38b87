/*
 * Starts a separate dotnet server process on a loopback port chosen at run time, gives it a new
 * temporary data directory and the repository's GarvaRo/Database folder, and blocks until its
 * output says it is listening. Connect then writes that port into the program's ini settings, and
 * Dispose kills the process and deletes the data directory. xUnit makes one instance for each test
 * class that asks for it, and the Database collection keeps those classes from running at the same
 * time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GarvaRo.Classes;
using Xunit;

namespace GarvaRo.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/sqlserver) on a free port with fresh databases made from the
    /// program's schema scripts, once for each test class of the "Database" collection.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        public readonly int Port;
        private readonly Process server;
        private readonly string dataDir = Path.Combine(Path.GetTempPath(), "garvaro-db-" + Guid.NewGuid().ToString("N"));

        public SqlServerFixture()
        {
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "GarvaRo.sln"))) repo = Path.GetDirectoryName(repo.TrimEnd('/'));
            // Binding port 0 lets the OS pick a free loopback port, and the listener is stopped at
            // once so the server can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string dll = Path.Combine(repo, "stubs", "sqlserver", "bin", "Debug", "net10.0", "sqlserver.dll");
            server = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" {Port} \"{dataDir}\" \"{Path.Combine(repo, "GarvaRo", "Database")}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string line;
            // A null line means the process closed its output before announcing itself, and the
            // assertion below fails on that.
            while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
            Assert.NotNull(line);
        }

        /// <summary>Points the program's [DB] settings at the stand-in.</summary>
        public void Connect()
        {
            Utility.WritePrivateProfileString("DB", "Server", "127.0.0.1," + Port, Global.g_IniFilePath + "Astaff2.ini");
            Utility.WritePrivateProfileString("DB", "WebServer", "127.0.0.1," + Port, Global.g_IniFilePath + "Astaff2.ini");
            Utility.SetCSWeb();
        }

        public void Dispose()
        {
            if (!server.HasExited) server.Kill();
            // An IOException here, for example a file still held by the process just killed, is
            // ignored.
            try { Directory.Delete(dataDir, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection { }
}
