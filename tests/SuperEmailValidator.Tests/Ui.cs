using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SuperEmailValidator.Tests
{
    /// <summary>
    /// MainFrm created and shown as Program does, on a UI thread of the test's own, with its
    /// message boxes answered and written down, and its private members reached by reflection.
    /// </summary>
    internal sealed class App : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        public static readonly string Root = FindRoot();
        private static string _hostOptions;
        private readonly System.Windows.Forms.Timer _answerer = new System.Windows.Forms.Timer { Interval = 50 };
        public readonly MainFrm Form = new MainFrm();
        public readonly List<string> Messages = new List<string>();
        public readonly Queue<string> Answers = new Queue<string>();

        /// <summary>Called with any other modal window the program opens, which it must close.</summary>
        public Action<Form> OnWindow;

        /// <summary>
        /// Starts the stand-in hosts with the options, then the program, up to the end of its
        /// startup check, answering its first message boxes as given.
        /// </summary>
        public App(string hostOptions = "", params string[] answers)
        {
            UseHosts(hostOptions);
            Array.ForEach(answers, Answers.Enqueue);
            _answerer.Tick += AnswerMessageBoxes;
            _answerer.Start();
            Form.Show();
            WaitFor(() => Field<Panel>("panelMain").Visible || Form.IsDisposed);
        }

        public static void UseHosts(string options)
        {
            if (_hostOptions == options) return;
            var start = Process.Start(new ProcessStartInfo("bash", "stubs/hosts/start " + options)
                { WorkingDirectory = Root, UseShellExecute = false });
            start.WaitForExit();
            Assert.Equal(0, start.ExitCode);
            _hostOptions = options;
        }

        /// <summary>Ends the stand-ins' MailHost, so that the web services and mail servers fail.</summary>
        public static void StopMailHost()
        {
            var tmp = Environment.GetEnvironmentVariable("TMPDIR");
            var pidFile = Path.Combine(string.IsNullOrEmpty(tmp) ? "/tmp" : tmp, "sev-hosts", "mailhost.pid");
            var mailHost = Process.GetProcessById(int.Parse(File.ReadAllText(pidFile).Trim()));
            mailHost.Kill();
            mailHost.WaitForExit();
            _hostOptions = null;
        }

        /// <summary>
        /// Runs the test on the one STA thread that serves as the program's UI thread for every
        /// test (Mono's WinForms posts to the first UI thread it met).
        /// </summary>
        public static void Run(Action test)
        {
            Exception failure = null;
            var done = new ManualResetEventSlim();
            UiThreadWork.Add(() =>
            {
                try { test(); }
                catch (Exception ex) { failure = ex; }
                done.Set();
            });
            done.Wait();
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        private static readonly BlockingCollection<Action> UiThreadWork = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                foreach (var test in work.GetConsumingEnumerable()) test();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        public T Field<T>(string name) => (T) typeof(MainFrm).GetField(name, Private).GetValue(Form);
        /// <summary>Each row's status by name (an enum column holds the number).</summary>
        public string[] Statuses()
        {
            var table = Field<System.Data.DataTable>("_emailsDataTable");
            return table.Rows.Cast<System.Data.DataRow>()
                .Select(row => Enum.ToObject(table.Columns["VerificationResult"].DataType, row["VerificationResult"]).ToString()).ToArray();
        }

        public void SetField(string name, object value) => typeof(MainFrm).GetField(name, Private).SetValue(Form, value);

        public object Call(string name, params object[] arguments) =>
            typeof(MainFrm).GetMethod(name, Private | BindingFlags.Public | BindingFlags.Static).Invoke(Form, arguments);

        /// <summary>Keeps the UI thread's messages moving until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds) throw new TimeoutException("the program did not get there in time");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>What an import button does once its file dialog has returned a file of these lines.</summary>
        public void ImportLines(string extension, params string[] lines)
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "." + extension);
            File.WriteAllLines(file, lines);
            Call("ClearCounterValues");
            Field<Control>("txtFilePath").Text = file;
            SetField("_emailsDataTable", new System.Data.DataTable());
            SetField("_emailColumnId", extension == "csv" ? -1 : 0);
            Field<List<string>>("_listOfDomains").Clear();
            var worker = Field<BackgroundWorker>(extension == "csv" ? "backgroundWorkerCSVIMport" : "backgroundWorkerTxtImport");
            worker.RunWorkerAsync();
            WaitFor(() => !worker.IsBusy);
        }

        /// <summary>Presses Start Validation and waits for the run to end.</summary>
        public void Validate()
        {
            Call("BtnStartValidation_Click", null, EventArgs.Empty);
            WaitFor(() => !Field<BackgroundWorker>("backgroundWorkerValidate").IsBusy, 120);
        }

        private void AnswerMessageBoxes(object sender, EventArgs e)
        {
            foreach (var window in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name != "MessageBoxForm").ToList())
            {
                OnWindow(window);
            }

            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                var buttons = (MessageBoxButtons) box.GetType().GetField("msgbox_buttons", Private).GetValue(box);
                Messages.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", Private).GetValue(box));
                var answer = Answers.Count > 0 ? Answers.Dequeue() : buttons == MessageBoxButtons.YesNo ? "Yes" : "Ok";
                box.GetType().GetMethod(answer + "Click", Private).Invoke(box, new object[] { null, EventArgs.Empty });
            }
        }

        public void Dispose()
        {
            _answerer.Stop();
            SetField("_preventClose", false);
            if (!Form.IsDisposed) Form.Close();
            Form.Dispose();
        }

        private static string FindRoot()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "SuperEmailValidator.sln"))) folder = Path.GetDirectoryName(folder);
            return folder;
        }
    }
}
