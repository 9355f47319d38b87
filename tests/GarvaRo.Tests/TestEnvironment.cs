using System;
using System.IO;
using System.Threading;
using GarvaRo.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarvaRo.Tests
{
    /// <summary>
    /// Gives each test its own C:\ folder, so ini files and logs start empty.
    /// </summary>
    public abstract class TestEnvironment : IDisposable
    {
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "garvaro-test-" + Guid.NewGuid().ToString("N"));

        protected TestEnvironment()
        {
            Directory.CreateDirectory(Root);
            Utility.DriveRoot = Root;
            Global.g_IniFilePath = "C:\\front\\astaff2\\";
            Global.StartFLG = false;
        }

        protected string IniFile => Global.g_IniFilePath + "Astaff2.ini";

        /// <summary>Runs Program.Main on an STA thread as the program starts, and waits for it to end.</summary>
        protected static void RunProgram()
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { typeof(Global).Assembly.EntryPoint.Invoke(null, null); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "Program.Main did not end");
            if (error != null) throw error;
        }

        public void Dispose()
        {
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }
}
