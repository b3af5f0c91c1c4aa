// Stand-in for the platform services that a device's Xamarin.Forms renderer gives: the calling
// thread as main thread, timers, named sizes, native sizes from the text, system resources and
// device info. Not a renderer: nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FormsHost
{
    /// <summary>
    /// The thread that creates it is the main thread; work posted to it runs when Pump is called.
    /// </summary>
    internal class MainThread : SynchronizationContext
    {
        private readonly Queue<Action> queue = new Queue<Action>();
        private readonly int threadId = Environment.CurrentManagedThreadId;

        public bool IsInvokeRequired => Environment.CurrentManagedThreadId != threadId;

        public override void Post(SendOrPostCallback callback, object state)
        {
            lock (queue)
            {
                queue.Enqueue(() => callback(state));
            }
        }

        public void Pump()
        {
            while (true)
            {
                Action next;
                lock (queue)
                {
                    if (queue.Count == 0)
                    {
                        return;
                    }
                    next = queue.Dequeue();
                }
                next();
            }
        }
    }

    internal class PlatformServices : IPlatformServices
    {
        private const double CharWidth = 8, LineHeight = 20;
        private readonly MainThread mainThread;

        public PlatformServices(MainThread mainThread)
        {
            this.mainThread = mainThread;
        }

        public bool IsInvokeRequired => mainThread.IsInvokeRequired;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => "FormsHost";

        public void BeginInvokeOnMainThread(Action action) => mainThread.Post(_ => action(), null);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => mainThread.Post(__ => { if (!callback()) timer.Dispose(); }, null), null, interval, interval);
        }

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                default: return 14;
            }
        }

        /// <summary>
        /// A control is as wide as its printed text, wrapped to the width it is given.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            var text = Controls.Text(view as View);
            if (text == null)
            {
                return new SizeRequest(Size.Zero);
            }
            var width = Math.Max(text.Length, 1) * CharWidth;
            var lines = width > widthConstraint ? Math.Ceiling(width / widthConstraint) : 1;
            return new SizeRequest(new Size(Math.Min(width, widthConstraint), lines * LineHeight));
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Ticker CreateTicker() => throw new NotSupportedException("The console device runs no animations.");

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) => throw new NotSupportedException();

        public void QuitApplication() => throw new NotSupportedException();
    }

    internal class HostDeviceInfo : DeviceInfo
    {
        private readonly Size screen;

        public HostDeviceInfo(Size screen)
        {
            this.screen = screen;
        }

        public override Size PixelScreenSize => screen;

        public override Size ScaledScreenSize => screen;

        public override double ScalingFactor => 1;
    }

    internal class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    /// <summary>
    /// What the console shows of a control: a label's text, a switch as [x] or [ ], a picker's
    /// shown item, a button as (text), an autocomplete's tokens and typed text.
    /// </summary>
    internal static class Controls
    {
        public static string Text(View view)
        {
            switch (view)
            {
                case Label label: return string.IsNullOrEmpty(label.Text) ? null : label.Text;
                case Switch toggle: return toggle.IsToggled ? "[x]" : "[ ]";
                case Picker picker: return "<" + (picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : "") + ">";
                case Button button: return "(" + button.Text + ")";
                case RadAutoCompleteView autoComplete:
                    return "{" + string.Join(", ", autoComplete.Tokens.Select(autoComplete.GetItemText)) + "}" + autoComplete.Text;
                default: return null;
            }
        }
    }
}
