using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CLTS.Tests
{
    /// <summary>
    /// One HmiScreen for the whole run, started as Program does (Application.Run on its own STA
    /// thread, so the Load handler reads the database stand-in and opens the links).
    /// </summary>
    public class ScreenFixture
    {
        public readonly HmiScreen Screen;

        /// <summary>
        /// The host (the sample crane's port 9101) that the screen's own host link stays connected to for the whole run:
        /// a link that retried in the background would clear Common.bTcpStat, which the tests set.
        /// </summary>
        public readonly TcpListener Host = new TcpListener(IPAddress.Loopback, 9101);
        public int HostLinks;

        public ScreenFixture()
        {
            Host.Start();
            new Thread(() =>
            {
                for (;;)
                {
                    var c = Host.AcceptTcpClient();
                    Interlocked.Increment(ref HostLinks);
                    new Thread(() => { var b = new byte[4096]; try { while (c.GetStream().Read(b, 0, b.Length) > 0) { } } catch (Exception) { } }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            var ready = new ManualResetEvent(false);
            HmiScreen s = null;
            var t = new Thread(() =>
            {
                s = new HmiScreen();
                s.Shown += (o, e) => ready.Set();
                Application.Run(s);
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            if (!ready.WaitOne(60000)) throw new TimeoutException("HmiScreen did not open");
            Screen = s;
        }

        /// <summary>Runs f on the screen's UI thread and returns its result.</summary>
        public T Ui<T>(Func<T> f)
        {
            return (T)Screen.Invoke(f);
        }

        public void Ui(Action a)
        {
            Screen.Invoke(a);
        }
    }

    [CollectionDefinition("screen")]
    public class ScreenCollection : ICollectionFixture<ScreenFixture> { }

    /// <summary>Reaches HmiScreen's private members the way its own handlers do.</summary>
    public static class TestUtil
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name)
        {
            var t = o as Type ?? o.GetType();
            var f = t.GetField(name, All);
            return (T)(f != null ? f.GetValue(o is Type ? null : o) : t.GetProperty(name, All).GetValue(o is Type ? null : o));
        }

        public static void Set(object o, string name, object value)
        {
            (o.GetType().GetField(name, All)).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            foreach (var m in o.GetType().GetMethods(All))
                if (m.Name == name && m.GetParameters().Length == args.Length)
                    try { return m.Invoke(o, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
            throw new MissingMethodException(name);
        }

        /// <summary>A sample host telegram (stubs/yard/telegrams) arriving as the host link raises it.</summary>
        public static void HostIn(string file, Func<string, string> edit = null)
        {
            string line = TelegramTests.Sample(file)[0];
            if (edit != null) line = edit(line);
            EventTrans.OnTransTcpHmi(new TransEventArgs { TransMsg = line, TransByte = System.Text.Encoding.Default.GetBytes(line) });
        }

        public static string Text(object o, string control)
        {
            return Get<Control>(o, control).Text;
        }

        /// <summary>
        /// Runs open on the UI thread while a timer hands each modal form of type T it opens (a MessageBox is a Form
        /// under Mono), in turn, to drive and closes it; a failure in drive is thrown once open has returned.
        /// </summary>
        public static void Modal<T>(ScreenFixture fx, Action open, Action<T> drive) where T : Form
        {
            var done = new List<Form>();
            ExceptionDispatchInfo err = null;
            fx.Ui(() =>
            {
                var t = new System.Windows.Forms.Timer { Interval = 50 };
                t.Tick += (o, e) =>
                {
                    var d = Application.OpenForms.OfType<T>().FirstOrDefault(f => f != fx.Screen && f.Modal && !done.Contains(f));
                    if (d == null) return;
                    done.Add(d);
                    try { drive(d); }
                    catch (Exception x) { err = err ?? ExceptionDispatchInfo.Capture(x); }
                    finally { d.Close(); }
                };
                t.Start();
                try { open(); } finally { t.Dispose(); }
            });
            if (err != null) err.Throw();
        }
    }
}
