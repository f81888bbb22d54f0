/*
 * Helpers for the send options and the main form. Two string cutters apply the start position and
 * send length settings. The clipboard and tray icon calls all go through RunOnUiThread onto the
 * main form's thread. Those UI helpers need Program.ApplicationMainForm to exist, with its handle
 * created, before they are called.
 */
using System;
using System.Windows.Forms;

namespace MagEditWin10.Common
{
    /// <summary>
    /// 共通処理
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// 開始位置（1 始まり）以降の文字列を返す。開始位置が文字列の外なら空文字。
        /// </summary>
        public static string CheckStartPosition(string message, int startPosition)
        {
            // Positions are 1-based: on "ABCDEF", 6 gives Substring(5) = "F" and 7 gives "". A
            // position below 1 makes Substring throw.
            if (message.Length < startPosition) { return ""; }
            return message.Substring(startPosition - 1);
        }

        /// <summary>
        /// 先頭から送信文字数分を返す。文字列の方が短ければ全体を返す。
        /// </summary>
        public static string CheckSendLength(string message, int sendLength)
        {
            // A string exactly sendLength long is returned as it is, so "ABC" with 3 or with 4
            // both give "ABC".
            if (message.Length <= sendLength) { return message; }
            return message.Substring(0, sendLength);
        }

        /// <summary>
        /// クリップボードに文字列をセットする。
        /// </summary>
        public static void SetClipBoard(string text)
        {
            // Clipboard calls need an STA thread, which the form's thread provides.
            RunOnUiThread(() => Clipboard.SetText(text));
        }

        /// <summary>
        /// クリップボードをクリアする。
        /// </summary>
        public static void ClearClipBoard()
        {
            RunOnUiThread(Clipboard.Clear);
        }

        /// <summary>
        /// 接続状態に合わせてタスクトレイのアイコンを切り替える。
        /// </summary>
        public static void DoChangedTrayIcon(bool connected)
        {
            RunOnUiThread(() => Program.ApplicationMainForm.notifyIcon.Icon =
                connected ? Properties.Resources._16x16_connect : Properties.Resources._16x16_disconnect);
        }

        /// <summary>
        /// リーダのイベントはワーカースレッドで届くため、画面とクリップボードの操作はメイン画面のスレッドで行う。
        /// </summary>
        private static void RunOnUiThread(Action action)
        {
            // Invoke waits until the action has run on the form's thread and rethrows any
            // exception from it to the caller.
            Program.ApplicationMainForm.Invoke(action);
        }
    }
}
