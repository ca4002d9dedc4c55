using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GaldeTra;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenviLio.Tests
{
    /// <summary>
    /// What every test stands on: common and the shop-software answer as at the program's start,
    /// the working folder at the program's folder (Application.StartupPath: the log, the installer
    /// and its log.txt are there), message boxes answered, and what a test made removed.
    /// </summary>
    public class Desk : IDisposable
    {
        public static readonly string Folder = Application.StartupPath;
        public static readonly string StubData = Environment.GetEnvironmentVariable("STUB_DATA") ?? Path.Combine(Path.GetTempPath(), "zenvilio-stub");
        public const string ServiceFile = "/etc/init.d/TestVelvafenAutoUpdaterService4.0";

        static readonly FieldInfo[] state = typeof(common).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType != typeof(System.Text.StringBuilder)).ToArray();
        static readonly object[] start = state.Select(f => f.GetValue(null)).ToArray();
        readonly string requestsLog = Path.Combine(StubData, "requests.log");
        readonly int requestsBefore;
        readonly Timer boxes = new Timer { Interval = 100 };
        readonly List<string> texts = new List<string>();
        string[] answers = new string[0];
        int waited = 0;

        public Desk()
        {
            for (int i = 0; i < state.Length; i++)
            {
                state[i].SetValue(null, start[i]);
            }
            typeof(GetMitchelinfo).GetField("_GetMitchelVersion", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Environment.CurrentDirectory = Folder;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DWWSessionManagerInstaller.msi"), Path.Combine(Folder, "DWWSessionManagerInstaller.msi"), true);
            Clean();
            requestsBefore = File.ReadAllText(requestsLog).Length;
            boxes.Tick += PressBoxButton;
            boxes.Start();
        }

        /// <summary>
        /// Presses, in turn, the named button of each message box that opens; the boxes' texts
        /// are collected in the list returned. A box without that button, or one more than
        /// named, gets its first button pressed after ten seconds and is marked in the list, so
        /// that the test fails instead of waiting.
        /// </summary>
        public List<string> Answer(params string[] buttons)
        {
            answers = buttons;
            return texts;
        }

        void PressBoxButton(object sender, EventArgs e)
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
            if (box == null)
            {
                return;
            }
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            string wanted = texts.Count < answers.Length ? answers[texts.Count] : "no";
            var button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == wanted);
            if (button == null && ++waited > 100)
            {
                button = box.Controls.OfType<Button>().First();
                text = "(no " + wanted + " button) " + text;
            }
            if (button != null)
            {
                waited = 0;
                texts.Add(text);
                button.PerformClick();
            }
        }

        public static T Open<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(string name) where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Name == name);
        }

        public static Control Control(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string button)
        {
            ((Button)Control(form, button)).PerformClick();
            Application.DoEvents();
        }

        public static void Type(Form form, string box, string text)
        {
            Control(form, box).Text = text;
        }

        /// <summary>
        /// Runs a shell command in the program's folder. The program's fixed Windows folders are
        /// folders named with backslashes here, and Mono's path mapping (MONO_IOMAP) keeps .NET's
        /// file calls from making files inside them.
        /// </summary>
        public static void Shell(string command)
        {
            using (var shell = Process.Start(new ProcessStartInfo("sh", "-c \"" + command + "\"") { UseShellExecute = false, WorkingDirectory = Folder }))
            {
                shell.WaitForExit();
            }
        }

        /// <summary>
        /// The text of the program's log files.
        /// </summary>
        public static string Log()
        {
            return string.Concat(Directory.GetFiles(Folder, "*_Log.txt").Select(File.ReadAllText));
        }

        /// <summary>
        /// The stand-in server's lines for the requests since the test began.
        /// </summary>
        public string Requests()
        {
            return File.ReadAllText(requestsLog).Substring(requestsBefore);
        }

        static void Clean()
        {
            Shell("rm -rf C:* log.txt *_Log.txt " + ServiceFile);
        }

        public void Dispose()
        {
            boxes.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Clean();
        }
    }
}
