using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PEiLAB.Tests
{
    /// <summary>
    /// The main window as Main builds it, in a working directory of its own; its controls are
    /// reached by name and their events raised as a user's actions raise them.
    /// </summary>
    public class Lab : IDisposable
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        public readonly global::PEiLAB.PEiLAB Form;
        public readonly string Folder;
        readonly string previous = Environment.CurrentDirectory;

        /// <summary>
        /// Under Mono, GDI+ opens and closes the X display just before Windows Forms opens it. On
        /// this machine's Xvfb that quick reconnect is now and then reset, and Windows Forms then
        /// fails for the whole run ("Could not open display"): GDI+ is started first, with a pause.
        /// </summary>
        static Lab()
        {
            new System.Drawing.Bitmap(1, 1).Dispose();
            Thread.Sleep(100);
        }

        public Lab(string folder = null)
        {
            Folder = folder ?? Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "peilab-" + Guid.NewGuid())).FullName;
            Environment.CurrentDirectory = Folder;
            Form = new global::PEiLAB.PEiLAB();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(global::PEiLAB.PEiLAB).GetField(name, Private).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(global::PEiLAB.PEiLAB).GetMethod(method, Private).Invoke(Form, args);
        }

        /// <summary>Raises an event through the control's own On... method.</summary>
        public void Raise(string control, string onMethod, EventArgs e = null)
        {
            RaiseOn(Get<object>(control), onMethod, e);
        }

        public void RaiseOn(object target, string onMethod, EventArgs e = null)
        {
            target.GetType().GetMethod(onMethod, Private, null, new[] { e == null ? typeof(EventArgs) : e.GetType() }, null)
                .Invoke(target, new object[] { e ?? EventArgs.Empty });
        }

        public void Click(string control) { Raise(control, "OnClick"); }

        public void MouseClick(string control) { Raise(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)); }

        public void Tick(int times = 1)
        {
            for (int i = 0; i < times; i++)
            {
                Raise("FastTimer", "OnTick");
            }
        }

        public string[] Queued() { return Get<Queue>("Send_Queue").Cast<string>().ToArray(); }

        public void ClearQueue() { Get<Queue>("Send_Queue").Clear(); }

        public string SystemLog { get { return Get<RichTextBox>("SystemLog_richTextBox").Text; } }

        public string Grid(int row) { return Get<DataGridView>("dGVMain")["ValueRecv", row].Value.ToString(); }

        public string[] Column() { return Enumerable.Range(0, 9).Select(Grid).ToArray(); }

        public void Dispose()
        {
            Get<SerialPort>("port").Close();
            Form.Dispose();
            Environment.CurrentDirectory = previous;
        }
    }

    /// <summary>
    /// A pty pair joined by socat: PEiLAB's end is linked at /dev/ttyACM8, which Mono lists (and
    /// sorts before /dev/ttyS*); the test writes the board's replies into the other end.
    /// </summary>
    public class Board : IDisposable
    {
        public const string PortName = "/dev/ttyACM8";
        readonly Process socat;
        readonly FileStream end;
        readonly string link = Path.Combine(Path.GetTempPath(), "peilab-board-" + Guid.NewGuid());

        public Board()
        {
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + PortName + " pty,raw,echo=0,link=" + link);
            for (int wait = 0; wait < 100 && !(File.Exists(link) && File.Exists(PortName)); wait++)
            {
                Thread.Sleep(50);
            }
            end = new FileStream(link, FileMode.Open, FileAccess.ReadWrite);
        }

        /// <summary>Writes a reply, waits until it is waiting at the port, then lets a tick hand it on.</summary>
        public void Reply(Lab lab, string packet)
        {
            Write(lab, packet);
            lab.Tick();
        }

        /// <summary>Writes a reply and waits until it is waiting at the port.</summary>
        public void Write(Lab lab, string packet)
        {
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(packet);
            end.Write(bytes, 0, bytes.Length);
            end.Flush();
            SerialPort port = lab.Get<SerialPort>("port");
            for (int wait = 0; wait < 100 && port.BytesToRead < bytes.Length; wait++)
            {
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            end.Dispose();
            socat.Kill();
            socat.WaitForExit();
            // Killed, socat leaves its links behind.
            File.Delete(PortName);
            File.Delete(link);
        }
    }
}
