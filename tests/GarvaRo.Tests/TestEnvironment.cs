using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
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

        static TestEnvironment()
        {
            // The program runs on Japanese Windows (dates, weekday names).
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("ja-JP");

            // Mono posts to every WindowsFormsSynchronizationContext through one control made on the thread that
            // first touches the class: make that the test thread, not a program thread that ends with RunProgram.
            Assert.True(WindowsFormsSynchronizationContext.AutoInstall);

            // No test may hang on a message box that it did not expect: one left open for two rounds is closed.
            Form[] seen = new Form[0];
            watchdog = new System.Threading.Timer(_ =>
            {
                Form[] open = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray();
                foreach (Form form in open.Intersect(seen)) form.BeginInvoke(new Action(form.Close));
                seen = open;
            }, null, 15000, 15000);
        }

        private static readonly System.Threading.Timer watchdog;

        protected TestEnvironment()
        {
            Directory.CreateDirectory(Root);
            Utility.DriveRoot = Root;
            Global.g_IniFilePath = "C:\\front\\astaff2\\";
            Global.StartFLG = false;
            // GarvaRo.exe.config is shared by the tests: no Return left by an earlier test.
            Global.ConfigReset();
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

        /// <summary>Runs the action with an opener (xdg-open) first on PATH that records what it is handed; gives that (Utility.ShellOpen).</summary>
        protected string Opened(Action action)
        {
            string opener = Path.Combine(Root, "xdg-open"), record = Path.Combine(Root, "opened.txt"), path = Environment.GetEnvironmentVariable("PATH");
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" > '" + record + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + opener).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", Root + ":" + path);
            try
            {
                action();
                for (int i = 0; i < 50 && !File.Exists(record); i++) System.Threading.Thread.Sleep(100);
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
            return File.ReadAllText(record).Trim();
        }

        /// <summary>Captions of the message boxes that CloseMessageBoxes closed.</summary>
        protected readonly List<string> MessageBoxes = new List<string>();

        /// <summary>Answers every message box that opens (OK), as a user would, until disposed.</summary>
        protected IDisposable CloseMessageBoxes()
        {
            return new System.Threading.Timer(_ =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    form.BeginInvoke(new Action(() => { lock (MessageBoxes) MessageBoxes.Add(form.Text); form.Close(); }));
                }
            }, null, 200, 200);
        }

        /// <summary>Runs the action and answers the message boxes and dialogs it opens, in turn (then OK); gives their texts.</summary>
        protected static List<string> Answer(Action action, params DialogResult[] answers)
        {
            List<string> texts = new List<string>();
            HashSet<Form> done = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is GarvaRo.Forms.fm_GarvaRo) && f.Visible && !done.Contains(f));
                if (box == null) return;
                done.Add(box);
                DialogResult answer = texts.Count < answers.Length ? answers[texts.Count] : DialogResult.OK;
                System.Reflection.FieldInfo text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                texts.Add(text != null ? (string)text.GetValue(box) : string.Join("", box.Controls.OfType<Label>().Select(l => l.Text)));
                Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer.ToString() || text == null && b.DialogResult == answer);
                if (button != null) button.PerformClick(); else box.Close();
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
            return texts;
        }

        public void Dispose()
        {
            // Forms a test left open (its screen, a print preview) go with it.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.InvokeRequired) form.Dispose();
            }
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }
}
