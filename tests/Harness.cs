using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using RadioStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SkyLinkApp.Tests
{
    /// <summary>
    /// One UI thread with a message loop for every window the tests open. Tests run on their own
    /// thread and reach the window through Invoke; actions that open a modal dialog are Posted.
    /// </summary>
    static class Ui
    {
        static readonly Control marshal;

        /// <summary>
        /// Xvfb resets when its last client leaves, and under Mono GDI+ opens and closes a display
        /// connection just before Windows Forms opens its own; a connection that comes during the
        /// reset is dropped and Windows Forms cannot start. This one is held for the whole run.
        /// </summary>
        static readonly IntPtr display = XOpenDisplay(IntPtr.Zero);

        [DllImport("libX11.so.6")]
        static extern IntPtr XOpenDisplay(IntPtr name);

        static Ui()
        {
            var ready = new ManualResetEventSlim();
            Control created = null;
            Exception failure = null;
            var thread = new Thread(() =>
            {
                // An exception on this thread is reported and the loop goes on serving later tests.
                Application.ThreadException += (sender, e) => Console.WriteLine("UI thread: " + e.Exception);
                try
                {
                    created = new Control();
                    created.CreateControl();
                }
                catch (Exception exception)
                {
                    // The test host ends a thread's unhandled exception silently; the tests report it.
                    failure = exception;
                    return;
                }
                finally
                {
                    ready.Set();
                }
                Application.Run();
            })
            { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!ready.Wait(30000) || failure != null)
            {
                throw new InvalidOperationException("The UI thread did not start: " + (failure?.ToString() ?? "no window within 30 s"));
            }
            marshal = created;
        }

        /// <summary>
        /// Runs function on the UI thread and returns its result or rethrows its exception. Mono can
        /// drop a call posted while a modal dialog's loop ends, so a call that has not started
        /// within a second is posted again (it runs once). A modal dialog opened by the call itself
        /// would block the thread for good, so the wait ends after 40 s with the open windows.
        /// </summary>
        public static T Invoke<T>(Func<T> function)
        {
            if (!marshal.InvokeRequired)
            {
                return function();
            }
            int started = 0;
            T result = default(T);
            Exception error = null;
            var done = new ManualResetEventSlim();
            Action once = () =>
            {
                if (Interlocked.Exchange(ref started, 1) == 1)
                {
                    return;
                }
                try
                {
                    result = function();
                }
                catch (Exception exception)
                {
                    error = exception;
                }
                finally
                {
                    done.Set();
                }
            };

            var watch = Stopwatch.StartNew();
            marshal.BeginInvoke(once);
            while (!done.Wait(1000))
            {
                if (watch.ElapsedMilliseconds > 40000)
                {
                    string open = string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'"));
                    Assert.Fail("The UI thread is still busy after 40 s; open windows: " + open);
                }
                if (Volatile.Read(ref started) == 0)
                {
                    marshal.BeginInvoke(once);
                }
            }
            if (error != null)
            {
                throw new TargetInvocationException(error);
            }
            return result;
        }

        public static void Invoke(Action action) => Invoke(() => { action(); return true; });
        public static void Post(Action action) => marshal.BeginInvoke(action);

        public static void WaitFor(Func<bool> condition, string what, int milliseconds = 8000)
        {
            var watch = Stopwatch.StartNew();
            while (!Invoke(condition))
            {
                Assert.True(watch.ElapsedMilliseconds < milliseconds, "Timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        static Form WaitForForm(string typeName)
        {
            Form form = null;
            WaitFor(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName.Contains(typeName) && f.Visible)) != null, typeName);
            return form;
        }

        /// <summary>Waits for a file dialog, types path into it and confirms.</summary>
        public static void AnswerFileDialog(string path)
        {
            Form form = WaitForForm("DialogForm");
            Invoke(() =>
            {
                object dialog = form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Select(f => f.GetValue(form)).First(v => v is FileDialog);
                Private<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Private<Button>(dialog, "openSaveButton").PerformClick();
            });
            WaitFor(() => !form.Visible, "the file dialog to close");
        }

        /// <summary>Waits for a message box, presses its first button and returns its text.</summary>
        public static string CloseMessageBox()
        {
            Form form = WaitForForm("MessageBoxForm");
            return Invoke(() =>
            {
                string text = Private<string>(form, "msgbox_text");
                Private<Button[]>(form, "buttons")[0].PerformClick();
                return text;
            });
        }

        /// <summary>What a mouse click on a check box does, events included.</summary>
        public static void UserClick(CheckBox checkBox)
        {
            Invoke(() => typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(checkBox, new object[] { EventArgs.Empty }));
        }

        public static T Private<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                {
                    return (T)field.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .Invoke(target, args);
        }
    }

    /// <summary>The main window, opened and shown on the UI thread.</summary>
    class Window : IDisposable
    {
        public readonly SkyLinkApp Form;

        public Window()
        {
            Form = Ui.Invoke(() =>
            {
                var form = new SkyLinkApp();
                form.Show();
                return form;
            });
        }

        public T Get<T>(string field) => Ui.Private<T>(Form, field);
        public string Text(string control) => Ui.Invoke(() => Get<Control>(control).Text);

        /// <summary>Runs a handler of the window on the UI thread and waits for it.</summary>
        public object Run(string method, params object[] args) => Ui.Invoke(() => Ui.Call(Form, method, args));

        /// <summary>Runs a button handler that opens a dialog, without waiting for it.</summary>
        public void Click(string method) => Ui.Post(() => Ui.Call(Form, method, Form, EventArgs.Empty));

        public void Invoke(Action<SkyLinkApp> action) => Ui.Invoke(() => action(Form));

        /// <summary>Connects over TCP by typing the address and port, as a user does.</summary>
        public void ConnectTcp(int port)
        {
            Invoke(form =>
            {
                Get<Control>("comIPAddressControl").Text = "127.0.0.1";
                Get<Control>("comIPPortTextBox").Text = port.ToString();
                Get<ComboBox>("comModeComboBox").SelectedItem = SkyLinkApp.COM_MODE.TCP;
                Ui.Call(form, "comModeComboBox_SelectionChangeCommitted", form, EventArgs.Empty);
                // Choosing the mode connected already; the reconnect the typing scheduled is not needed.
                Get<System.Timers.Timer>("comDataChangedTimer").Stop();
            });
            WaitForIdentification();
        }

        public void WaitForIdentification()
        {
            Ui.WaitFor(() => Get<SkyLinkApp.Radio>("localRadio").type != SkyLinkApp.Radio.Type.NotConnected, "identification");
        }

        public void SetDiagnosticMode()
        {
            Run("pelviVelLogoPic_DoubleClick", Form, EventArgs.Empty);
        }

        public void Dispose()
        {
            Ui.Invoke(() => Form.Close());
        }
    }

    /// <summary>A radio stand-in on a TCP port of this machine, with a fresh port each time.</summary>
    class Radio : IDisposable
    {
        static int nextPort = 42600;
        public readonly StandIn StandIn;
        public readonly int Port;

        public Radio(params string[] options)
        {
            Port = Interlocked.Increment(ref nextPort);
            StandIn = new StandIn(new Options(new[] { "--tcp", Port.ToString() }.Concat(options).ToArray()));
            StandIn.Start();
        }

        public void Dispose() => StandIn.Stop();
    }

    /// <summary>
    /// A socat pseudo-terminal pair: the program's end is listed by SerialPort.GetPortNames, the
    /// other end is given to a radio stand-in.
    /// </summary>
    class PtyPair : IDisposable
    {
        static int next = 200;
        readonly Process socat;
        public readonly string ProgramEnd, RadioEnd;

        public PtyPair()
        {
            int n = Interlocked.Increment(ref next);
            ProgramEnd = "/dev/ttyUSB" + n;
            RadioEnd = Path.Combine(Path.GetTempPath(), "radio-" + n);
            DeleteLinks();
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={ProgramEnd} pty,raw,echo=0,link={RadioEnd}") { UseShellExecute = false });
            var watch = Stopwatch.StartNew();
            while (!(File.Exists(ProgramEnd) && File.Exists(RadioEnd)))
            {
                Assert.True(watch.ElapsedMilliseconds < 5000, "socat made no pseudo-terminal pair");
                Thread.Sleep(50);
            }
        }

        /// <summary>A killed socat leaves its links behind, pointing at terminals used again later.</summary>
        void DeleteLinks()
        {
            System.IO.File.Delete(ProgramEnd);
            System.IO.File.Delete(RadioEnd);
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
            DeleteLinks();
        }
    }

    static class Temp
    {
        public static string File(string extension) => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
    }
}
