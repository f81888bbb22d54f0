// Stand-in for Windows.Devices.PointOfService (Windows Runtime), for a magnetic stripe reader:
// a reader is a file that MSR_DEVICE_FILE names (several are separated by ':'). Once enabled, each
// line appended to it is a swipe, read as raw bytes: kind<TAB>track1<TAB>track2<TAB>track3<TAB>track4,
// where kind is bank, aamva, vendor or error. Events are raised on a worker thread, as on Windows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Security.Cryptography;
using Windows.Storage.Streams;

namespace Windows.Devices.PointOfService
{
    [Flags]
    public enum PosConnectionTypes { Local = 1 }

    public enum MagneticStripeReaderErrorReportingType { UnrecoverableErrorOnly = 1, AllErrors = 2 }

    public sealed class MagneticStripeReaderTrackData
    {
        internal MagneticStripeReaderTrackData(byte[] data) { Data = CryptographicBuffer.CreateFromByteArray(data); }

        public IBuffer Data { get; }
    }

    public sealed class MagneticStripeReaderReport
    {
        internal MagneticStripeReaderReport(List<byte[]> tracks)
        {
            Track1 = new MagneticStripeReaderTrackData(tracks[0]);
            Track2 = new MagneticStripeReaderTrackData(tracks[1]);
            Track3 = new MagneticStripeReaderTrackData(tracks[2]);
            Track4 = new MagneticStripeReaderTrackData(tracks[3]);
        }

        public MagneticStripeReaderTrackData Track1 { get; }
        public MagneticStripeReaderTrackData Track2 { get; }
        public MagneticStripeReaderTrackData Track3 { get; }
        public MagneticStripeReaderTrackData Track4 { get; }
    }

    /// <summary>What the three card data events carry: the report of the swipe.</summary>
    public abstract class CardDataReceivedEventArgs
    {
        internal CardDataReceivedEventArgs(MagneticStripeReaderReport report) { Report = report; }

        public MagneticStripeReaderReport Report { get; }
    }

    public sealed class MagneticStripeReaderBankCardDataReceivedEventArgs : CardDataReceivedEventArgs
    {
        internal MagneticStripeReaderBankCardDataReceivedEventArgs(MagneticStripeReaderReport report) : base(report) { }
    }

    public sealed class MagneticStripeReaderAamvaCardDataReceivedEventArgs : CardDataReceivedEventArgs
    {
        internal MagneticStripeReaderAamvaCardDataReceivedEventArgs(MagneticStripeReaderReport report) : base(report) { }
    }

    public sealed class MagneticStripeReaderVendorSpecificCardDataReceivedEventArgs : CardDataReceivedEventArgs
    {
        internal MagneticStripeReaderVendorSpecificCardDataReceivedEventArgs(MagneticStripeReaderReport report) : base(report) { }
    }

    public sealed class MagneticStripeReaderErrorOccurredEventArgs
    {
        internal MagneticStripeReaderErrorOccurredEventArgs(MagneticStripeReaderReport report) { PartialInputData = report; }

        public MagneticStripeReaderReport PartialInputData { get; }
    }

    public sealed class MagneticStripeReader : IDisposable
    {
        private readonly string path;

        private MagneticStripeReader(string path) { this.path = path; }

        public string DeviceId => path;

        /// <summary>
        /// connectionTypes is ignored here: the selector is the MSR_DEVICE_FILE variable, or ""
        /// when it is unset, whereas Windows returns an AQS string for the chosen connection types.
        /// </summary>
        public static string GetDeviceSelector(PosConnectionTypes connectionTypes)
        {
            return Environment.GetEnvironmentVariable("MSR_DEVICE_FILE") ?? "";
        }

        public static Task<MagneticStripeReader> FromIdAsync(string deviceId)
        {
            return Task.FromResult(File.Exists(deviceId) ? new MagneticStripeReader(deviceId) : null);
        }

        public Task<ClaimedMagneticStripeReader> ClaimReaderAsync()
        {
            return Task.FromResult(File.Exists(path) ? new ClaimedMagneticStripeReader(path) : null);
        }

        public void Dispose() { }
    }

    public sealed class ClaimedMagneticStripeReader : IDisposable
    {
        private readonly string path;
        private readonly object readLock = new object();
        private readonly List<byte> line = new List<byte>();
        private long position;
        private Timer timer;
        private bool closed;

        internal ClaimedMagneticStripeReader(string path) { this.path = path; }

        /// <summary>
        /// Only stored in this stub, so the track bytes are passed on as written whatever its
        /// value, whereas on Windows it decides whether the reader decodes the card data.
        /// </summary>
        public bool IsDecodeDataEnabled { get; set; }

        /// <summary>No other client asks for the reader here, so this is never raised.</summary>
        public event EventHandler<ClaimedMagneticStripeReader> ReleaseDeviceRequested { add { } remove { } }
        public event TypedEventHandler<ClaimedMagneticStripeReader, MagneticStripeReaderBankCardDataReceivedEventArgs> BankCardDataReceived;
        public event TypedEventHandler<ClaimedMagneticStripeReader, MagneticStripeReaderAamvaCardDataReceivedEventArgs> AamvaCardDataReceived;
        public event TypedEventHandler<ClaimedMagneticStripeReader, MagneticStripeReaderVendorSpecificCardDataReceivedEventArgs> VendorSpecificDataReceived;
        public event TypedEventHandler<ClaimedMagneticStripeReader, MagneticStripeReaderErrorOccurredEventArgs> ErrorOccurred;

        /// <summary>Every error line is reported, whatever the type.</summary>
        public void SetErrorReportingType(MagneticStripeReaderErrorReportingType value) { }

        /// <summary>
        /// Does nothing here, whereas on Windows it keeps the claim when another client asks for
        /// the reader.
        /// </summary>
        public void RetainDevice() { }

        /// <summary>Swipes are the lines appended from now on.</summary>
        public Task EnableAsync()
        {
            if (closed) { throw new ObjectDisposedException(nameof(ClaimedMagneticStripeReader)); }
            position = new FileInfo(path).Length;
            timer = new Timer(Poll, null, 100, 100);
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            lock (readLock)
            {
                timer?.Dispose();
                timer = null;
                closed = true;
            }
        }

        private void Poll(object state)
        {
            if (!Monitor.TryEnter(readLock)) { return; }
            try
            {
                if (timer == null) { return; }
                byte[] appended;
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                {
                    stream.Position = position;
                    appended = new byte[stream.Length - position];
                    position += stream.Read(appended, 0, appended.Length);
                }
                foreach (var b in appended)
                {
                    if (b != (byte)'\n') { line.Add(b); continue; }
                    Swipe(line.ToArray());
                    line.Clear();
                }
            }
            catch (IOException) { }
            finally { Monitor.Exit(readLock); }
        }

        private void Swipe(byte[] bytes)
        {
            // Latin-1 maps each byte to one character and back, so the track bytes pass unchanged.
            var latin1 = Encoding.GetEncoding("ISO-8859-1");
            var fields = new List<string>(latin1.GetString(bytes).Split('\t'));
            while (fields.Count < 5) { fields.Add(""); }

            var report = new MagneticStripeReaderReport(fields.GetRange(1, 4).ConvertAll(latin1.GetBytes));
            switch (fields[0])
            {
                case "bank": BankCardDataReceived?.Invoke(this, new MagneticStripeReaderBankCardDataReceivedEventArgs(report)); break;
                case "aamva": AamvaCardDataReceived?.Invoke(this, new MagneticStripeReaderAamvaCardDataReceivedEventArgs(report)); break;
                case "vendor": VendorSpecificDataReceived?.Invoke(this, new MagneticStripeReaderVendorSpecificCardDataReceivedEventArgs(report)); break;
                case "error": ErrorOccurred?.Invoke(this, new MagneticStripeReaderErrorOccurredEventArgs(report)); break;
            }
        }
    }
}
