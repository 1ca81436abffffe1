using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DaldaZa.Tests
{
    /// <summary>
    /// Runs the tests' window work on one UI thread with a message loop, and opens the main window the way
    /// Program.Main does (splash, then the Google demo edition).
    /// </summary>
    public static class MainWindow
    {
        private static readonly Control invoker;

        static MainWindow()
        {
            // Mono's file dialog opens in the folder it last used, and hangs when that folder is gone: each run
            // starts it afresh in the tests' own home folder (tests.runsettings).
            System.IO.File.Delete(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono/mwf_config"));
            // The window asks an outside address for promotions as it opens: in tests such requests end at a
            // closed port of this machine, and only 127.0.0.1 is reached directly.
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:9/", true);
            var ready = new ManualResetEvent(false);
            Control created = null;
            var thread = new Thread(() =>
            {
                created = new Control();
                created.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            invoker = created;
        }

        /// <summary>Runs the action on the UI thread and waits for it.</summary>
        public static void Run(Action action)
        {
            Exception failure = null;
            invoker.Invoke(new MethodInvoker(() =>
            {
                try { action(); } catch (Exception ex) { failure = ex; }
            }));
            if (failure != null)
            {
                throw new TargetInvocationException(failure.Message, failure);
            }
        }

        /// <summary>Opens the main window as Program.Main does; call on the UI thread.</summary>
        public static frmMain Open()
        {
            SplashScreen.AutoSplashScreen.ShowSplashScreen();
            var form = new frmMain("", ENUMAppEdition.GoogleMapsContactExtractor_Demo);
            form.Show();
            Pump(500);
            // Application.StartupPath is the test host's folder: the list database template is beside the tests.
            form.GetType().GetField("dbSource", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(form, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ContactListDB.sdf"));
            return form;
        }

        /// <summary>Lets the window handle its messages for the given time.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Answers every modal dialog and message box that opens while it is not disposed: each is closed with the
        /// given result, and its caption and message are kept in Seen. Use it on the UI thread.
        /// </summary>
        public static DialogAnswerer AnswerDialogs(DialogResult answer)
        {
            return new DialogAnswerer(answer);
        }

        public sealed class DialogAnswerer : IDisposable
        {
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            public readonly System.Collections.Generic.List<string> Seen = new System.Collections.Generic.List<string>();

            internal DialogAnswerer(DialogResult answer)
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (open.Modal)
                        {
                            FieldInfo message = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            Seen.Add(open.Text + ": " + (message != null ? message.GetValue(open) : open.GetType().Name));
                            open.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        /// <summary>A private field of the window, such as one of its controls.</summary>
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>Calls a private method of the window.</summary>
        public static object Call(object form, string name, params object[] arguments)
        {
            return form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, arguments);
        }
    }
}
