// Stand-in for Windows.Devices.Enumeration (Windows Runtime): a device is a file. The watcher
// polls the paths that its selector names (see MagneticStripeReader.GetDeviceSelector) and reports
// Added when a file appears and Removed when it goes away, on a worker thread as Windows does.
// As on Windows, Stop finishes later with Stopped, and Start is refused unless the watcher is
// created or stopped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Windows.Foundation;

namespace Windows.Devices.Enumeration
{
    public enum DeviceWatcherStatus { Created, Started, EnumerationCompleted, Stopping, Stopped }

    public sealed class DeviceInformation
    {
        internal DeviceInformation(string id) { Id = id; }

        public string Id { get; }

        public static DeviceWatcher CreateWatcher(string aqsFilter) => new DeviceWatcher(aqsFilter);
    }

    public sealed class DeviceInformationUpdate
    {
        internal DeviceInformationUpdate(string id) { Id = id; }

        public string Id { get; }
    }

    public sealed class DeviceWatcher
    {
        private readonly string[] paths;
        private readonly object pollLock = new object();
        private readonly HashSet<string> present = new HashSet<string>();
        private Timer timer;

        /// <summary>
        /// The selector is a list of file paths split on Path.PathSeparator, not an AQS query as on
        /// Windows.
        /// </summary>
        internal DeviceWatcher(string selector) { paths = selector.Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries); }

        public DeviceWatcherStatus Status { get; private set; } = DeviceWatcherStatus.Created;

        public event TypedEventHandler<DeviceWatcher, DeviceInformation> Added;
        public event TypedEventHandler<DeviceWatcher, DeviceInformationUpdate> Removed;
        public event TypedEventHandler<DeviceWatcher, object> Stopped;

        public void Start()
        {
            if (Status != DeviceWatcherStatus.Created && Status != DeviceWatcherStatus.Stopped)
            {
                throw new InvalidOperationException("The watcher is " + Status + ".");
            }
            present.Clear();
            Status = DeviceWatcherStatus.Started;
            timer = new Timer(Poll, null, 0, 200);
        }

        public void Stop()
        {
            Status = DeviceWatcherStatus.Stopping;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                lock (pollLock)
                {
                    timer.Dispose();
                    timer = null;
                }
                Status = DeviceWatcherStatus.Stopped;
                Stopped?.Invoke(this, null);
            });
        }

        private void Poll(object state)
        {
            if (!Monitor.TryEnter(pollLock)) { return; }
            try
            {
                if (Status == DeviceWatcherStatus.Stopping || Status == DeviceWatcherStatus.Stopped) { return; }
                foreach (var path in paths)
                {
                    bool exists = File.Exists(path);
                    if (exists == present.Contains(path)) { continue; }
                    if (exists) { present.Add(path); Added?.Invoke(this, new DeviceInformation(path)); }
                    else { present.Remove(path); Removed?.Invoke(this, new DeviceInformationUpdate(path)); }
                }
                // Only Status changes after the first poll here, whereas Windows also raises an
                // EnumerationCompleted event, which this stub does not declare.
                if (Status == DeviceWatcherStatus.Started) { Status = DeviceWatcherStatus.EnumerationCompleted; }
            }
            finally { Monitor.Exit(pollLock); }
        }
    }
}
