// Stand-in for WPF's System.Windows.Application (Mono has no PresentationFramework): only the members the program calls.
// The WinForms message loop pumps this dispatcher, as the Win32 message loop does for WPF on Windows.
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Resources;
using System.Windows.Threading;

namespace System.Windows
{
    public class Application
    {
        private readonly System.Windows.Forms.Timer _pump = new System.Windows.Forms.Timer { Interval = 50 };

        public Application()
        {
            if (Current != null)
                throw new InvalidOperationException("Cannot create more than one System.Windows.Application instance in the same AppDomain.");
            Current = this;
            Dispatcher = Dispatcher.CurrentDispatcher;
            _pump.Tick += (s, e) => DoEvents();
            _pump.Start();
        }

        public static Application Current { get; private set; }

        public Dispatcher Dispatcher { get; private set; }

        public Window MainWindow { get; set; }

        /// <summary>Runs what is queued on the dispatcher, then returns.</summary>
        public void DoEvents()
        {
            var frame = new DispatcherFrame();
            Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new Action(() => frame.Continue = false));
            Dispatcher.PushFrame(frame);
        }

        /// <summary>Answers "/Assembly;Component/path" from the resource embedded in that assembly under that path.</summary>
        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            string[] parts = uriResource.OriginalString.TrimStart('/').Split(new[] { ';' }, 2);
            string path = parts[1].Substring(parts[1].IndexOf('/') + 1);
            Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name.Equals(parts[0], StringComparison.OrdinalIgnoreCase))
                ?? Assembly.Load(parts[0]);
            string name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.Equals(path, StringComparison.OrdinalIgnoreCase));
            if (name == null)
                throw new IOException("Cannot locate resource '" + path + "'.");
            return new StreamResourceInfo { Stream = assembly.GetManifestResourceStream(name) };
        }
    }

    public class Window
    {
        public void Close()
        {
        }
    }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo
    {
        public Stream Stream { get; set; }
    }
}
