// Stand-in for Windows.Devices.Enumeration (Windows Runtime): a device is a file. The watcher
// polls the path that its selector names (see MagneticStripeReader.GetDeviceSelector) and reports
// Added when the file appears and Removed when it goes away, on a worker thread as Windows does.
using System.IO;
using System.Threading;
using Windows.Foundation;

namespace Windows.Devices.Enumeration
{
    public enum DeviceWatcherStatus { Created, Started, Stopped }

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
        private readonly string path;
        private readonly object pollLock = new object();
        private Timer timer;
        private bool present;

        internal DeviceWatcher(string path) { this.path = path; }

        public DeviceWatcherStatus Status { get; private set; } = DeviceWatcherStatus.Created;

        public event TypedEventHandler<DeviceWatcher, DeviceInformation> Added;
        public event TypedEventHandler<DeviceWatcher, DeviceInformationUpdate> Removed;

        public void Start()
        {
            present = false;
            Status = DeviceWatcherStatus.Started;
            timer = new Timer(Poll, null, 0, 200);
        }

        public void Stop()
        {
            timer?.Dispose();
            timer = null;
            Status = DeviceWatcherStatus.Stopped;
        }

        private void Poll(object state)
        {
            if (!Monitor.TryEnter(pollLock)) { return; }
            try
            {
                bool exists = path != "" && File.Exists(path);
                if (exists == present) { return; }
                present = exists;
                if (exists) { Added?.Invoke(this, new DeviceInformation(path)); }
                else { Removed?.Invoke(this, new DeviceInformationUpdate(path)); }
            }
            finally { Monitor.Exit(pollLock); }
        }
    }
}
