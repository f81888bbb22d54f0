/*
 * Watches for local magnetic stripe readers, opens and claims the first one that appears, and
 * turns each card swipe into keystrokes for the active window. StartDeviceWatcher sets up the
 * watcher, and its Added and Removed events open or close the reader, whose state lives in the
 * reader and claimedReader fields. Every card report, including partial data from a read error,
 * goes through SetMessage, which reloads the settings, formats the tracks with clsDataProcess and
 * sends prefix keys, data and suffix keys through clsKeyControl.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;

using System.Threading.Tasks;

using Windows.Devices.Enumeration;
using Windows.Devices.PointOfService;
using Windows.Storage.Streams;

using MagEditWin10.Config;
using MagEditWin10.Common;
using System.Windows.Forms;

namespace MagEditWin10.ControlClass
{
    /// <summary>
    /// リーダを操作する。
    /// </summary>
    public partial class clsReaderControl
    {
        private DeviceWatcher watcher = null;
        private MagneticStripeReader reader = null;
        private ClaimedMagneticStripeReader claimedReader = null;

        /// <summary>
        /// Reuses an already opened reader; otherwise looks the device up by its id, and a null
        /// result counts as failure.
        /// </summary>
        private async Task<bool> OpenReader(DeviceInformation deviceInfomation)
        {
            if (reader == null)
            {
                reader = await MagneticStripeReader.FromIdAsync(deviceInfomation.Id);
            }

            if (reader == null) { return false; }

            return true;
        }

        /// <summary>
        /// Needs reader to be open. A null claim result returns false and leaves claimedReader
        /// null, so a later Added event tries the claim again.
        /// </summary>
        private async Task<bool> ClaimReader()
        {
            if (claimedReader == null)
            {
                claimedReader = await reader.ClaimReaderAsync();
            }
            if (claimedReader == null) { return false; }
            return true;
        }

        /// <summary>
        /// イベントを外してリーダを解放する。次に接続されたリーダは改めて開いて占有する。
        /// </summary>
        private void CloseReader()
        {
            if (claimedReader != null)
            {
                claimedReader.ReleaseDeviceRequested -= OnReleaseDeviceRequested;
                claimedReader.AamvaCardDataReceived -= OnAamvaCardDataReceived;
                claimedReader.BankCardDataReceived -= OnBankCardDataReceived;
                claimedReader.VendorSpecificDataReceived -= OnVendorSpecificDataReceived;
                claimedReader.ErrorOccurred -= OnErrorOccurred;
                // Handlers are removed before Dispose so no further card or error events reach
                // this instance.
                claimedReader.Dispose();
                claimedReader = null;
            }
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }

        public void StartDeviceWatcher()
        {
            string device_selector = MagneticStripeReader.GetDeviceSelector(PosConnectionTypes.Local);

            if (watcher == null)
            {
                watcher = DeviceInformation.CreateWatcher(device_selector);
                watcher.Added += DeviceWatcher_Added;
                watcher.Removed += DeviceWatcher_Removed;
                // Stop finishes later, and Start is only allowed once the watcher has stopped.
                watcher.Stopped += (sender, args) => sender.Start();
            }

            // A running watcher is stopped and the Stopped handler starts it again, so a second
            // call re-enumerates the devices and raises Added for readers already present. While
            // Stopping, nothing is done because the Stopped handler will restart it.
            if (watcher.Status == DeviceWatcherStatus.Started || watcher.Status == DeviceWatcherStatus.EnumerationCompleted)
            {
                watcher.Stop();
            }
            else if (watcher.Status != DeviceWatcherStatus.Stopping)
            {
                watcher.Start();
            }
        }

        private async void DeviceWatcher_Added(DeviceWatcher sender, DeviceInformation args)
        {
            // Only one reader is held; another one, or the held one enumerated again, is left alone.
            if (claimedReader == null && await OpenReader(args))
            {
                if (reader != null && await ClaimReader())
                {
                    if (claimedReader != null)
                    {
                        // Only unrecoverable errors raise ErrorOccurred, and IsDecodeDataEnabled
                        // asks the reader for decoded track data instead of raw data.
                        claimedReader.SetErrorReportingType(MagneticStripeReaderErrorReportingType.UnrecoverableErrorOnly);
                        claimedReader.ReleaseDeviceRequested += OnReleaseDeviceRequested;
                        claimedReader.AamvaCardDataReceived += OnAamvaCardDataReceived;
                        claimedReader.BankCardDataReceived += OnBankCardDataReceived;
                        claimedReader.VendorSpecificDataReceived += OnVendorSpecificDataReceived;
                        claimedReader.ErrorOccurred += OnErrorOccurred;
                        claimedReader.IsDecodeDataEnabled = true;
                        await claimedReader.EnableAsync();
                    }
                }
            }
            // Runs after every Added event, also when no reader was claimed.
            Utilities.DoChangedTrayIcon(true);
        }

        private void DeviceWatcher_Removed(DeviceWatcher sender, DeviceInformationUpdate args)
        {
            // Only the removal of the held reader closes it.
            if (reader != null && reader.DeviceId != args.Id) { return; }
            CloseReader();
            Utilities.DoChangedTrayIcon(false);
        }

        private void OnReleaseDeviceRequested(object sender, ClaimedMagneticStripeReader args)
        {
            // Keeps the claim when another application asks for the reader.
            args.RetainDevice();
        }

        private void OnAamvaCardDataReceived(ClaimedMagneticStripeReader sender, MagneticStripeReaderAamvaCardDataReceivedEventArgs args)
        {
            SetMessage(args.Report);
        }

        private void OnBankCardDataReceived(ClaimedMagneticStripeReader sender, MagneticStripeReaderBankCardDataReceivedEventArgs args)
        {
            SetMessage(args.Report);
        }

        private void OnVendorSpecificDataReceived(ClaimedMagneticStripeReader sender, MagneticStripeReaderVendorSpecificCardDataReceivedEventArgs args)
        {
            SetMessage(args.Report);
        }

        private void OnErrorOccurred(ClaimedMagneticStripeReader sender, MagneticStripeReaderErrorOccurredEventArgs args)
        {
            // Partial data from a failed read is sent the same way as a complete report.
            SetMessage(args.PartialInputData);
        }

        private void SetMessage(MagneticStripeReaderReport report)
        {

            SettingsParsed settings;

            // Settings are read from the file on every swipe, so edits apply to the next card; a
            // file that fails to parse shows a message box and nothing is sent.
            if (!SettingsSerializer.LoadCurrentSettings(out settings))
            {
                string caption = "エラー";
                string errorMessage = "設定ファイルが不正です。";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                MessageBox.Show(errorMessage, caption, buttons);
                return;
            };

            IBuffer track1Info = report.Track1.Data;
            IBuffer track2Info = report.Track2.Data;
            IBuffer track3Info = report.Track3.Data;
            IBuffer track4Info = report.Track4.Data;

            string message  = clsDataProcess.DataProcessing(track1Info, track2Info, track3Info, track4Info);

            int startPosition = settings.StartPosition;

            message = Utilities.CheckStartPosition(message, startPosition);

            // An empty result stops here before any key is sent, prefixes and suffixes included.
            if (message == "") { return; }

            bool bSendPart = settings.PartSend;
            if (bSendPart)
            {
                int sendLength = settings.SendLength;
                message = Utilities.CheckSendLength(message, sendLength);
            }
            if (message == "") { return; }

            // IME is turned off before the first key event, so prefixes, data and suffixes are all
            // sent with it disabled.
            if (settings.DisableIme)
            {
                clsImeControl.SetImeDisabled();
            }

            int[] prefixes = { settings.Prefix1, settings.Prefix2, settings.Prefix3 };
            SendKeystroke(prefixes);

            if (settings.CopyPaste)
            {
                // The clipboard path types the whole message with one Ctrl+V and then clears the
                // clipboard; otherwise each character is sent as a Unicode key press.
                Utilities.SetClipBoard(message);
                clsKeyControl.KeySend();
                Utilities.ClearClipBoard();
            }
            else
            {
                clsKeyControl.KeySend(message);
            }

            int[] suffixes = { settings.Suffix1, settings.Suffix2, settings.Suffix3 };

            SendKeystroke(suffixes);
        }

        /// <summary>
        /// Entries of zero or less mean no key and are skipped; each positive value indexes
        /// PREFIXSUFFIX_DISPLAY_VKCODE_EXTENDED for its virtual key and extended flag. With the
        /// defaults, the prefixes 0, 0, 0 send nothing, and Suffix1 of 1 sends the key at entry 1
        /// once.
        /// </summary>
        private void SendKeystroke(int[] keys)
        {
            foreach(int p in keys)
            {
                if (p > 0)
                {
                    var (_, vkCode, bExtend) = Constants.PREFIXSUFFIX_DISPLAY_VKCODE_EXTENDED[p];
                    clsKeyControl.KeySend(vkCode, bExtend);
                }
            }
        }
    }
}
