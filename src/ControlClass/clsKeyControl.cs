/*
 * Fakes keyboard input for the foreground window through the Win32 SendInput call. Each public
 * KeySend overload builds an INPUT array and passes it whole in one call: a string becomes Unicode
 * key presses, a virtual key becomes one press and release, and the parameterless overload sends
 * Ctrl+V for the clipboard path in clsReaderControl. The constants are the Win32 INPUT_KEYBOARD
 * type and KEYEVENTF flag values.
 */
using MagEditWin10.Common;
using System;
using System.Runtime.InteropServices;

namespace MagEditWin10.ControlClass
{
    /// <summary>
    /// キーボードからのキー入力を操作する。
    /// </summary>
    public class clsKeyControl
    {
        private const int INPUT_KEYBOARD = 1;
        private const int KEYEVENTF_KEYDOWN = 0;
        private const int KEYEVENTF_KEYUP = 0x0002;
        private const int KEYEVENTF_EXTENDEDKEY = 0x0001;
        /// <summary>
        /// With this flag wScan carries a UTF-16 code unit instead of a scan code and the virtual
        /// key stays 0, which lets any character be typed regardless of keyboard layout.
        /// </summary>
        private const int KEYEVENTF_UNICODE = 0x0004;

        /// <summary>
        /// 文字列をキー入力し、指定のウインドウに入力する。
        /// </summary>
        /// <param name="msg">入力文字列</param>
        public static void KeySend(string msg)
        {
            //キー情報を作る
            Win32API.INPUT[] inputs = ToInput(msg);

            // The last argument must be the size of one INPUT structure, or SendInput rejects the
            // whole array.
            Win32API.SendInput(inputs.Length, inputs, Marshal.SizeOf(typeof(Win32API.INPUT)));
        }

        /// <summary>
        /// 単一キーを入力する。
        /// </summary>
        /// <param name="vkCode">仮想キーコード</param>
        /// <param name="bExtend">拡張キーの場合、True</param>
        public static void KeySend(VKCode vkCode, bool bExtend)
        {
            Win32API.INPUT[] inputs = ToInput(vkCode, bExtend);
            Win32API.SendInput(inputs.Length,inputs,Marshal.SizeOf(typeof(Win32API.INPUT)));
        }
        
        /// <summary>
        /// Sends Ctrl+V, so the target window pastes whatever is on the clipboard at that moment.
        /// </summary>
        public static void KeySend()
        {
            Win32API.INPUT[] inputs = ToInputCtrlV();
            Win32API.SendInput(inputs.Length,inputs,Marshal.SizeOf( typeof(Win32API.INPUT)));
        }
        
        
        /// <summary>
        /// 送信文字列を入力情報に変換する。
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private static Win32API.INPUT[] ToInput(string msg)
        {
            // Each char becomes a down and an up event, so "AB" gives four entries: A down, A up,
            // B down, B up; an empty string gives an empty array. Characters outside the BMP
            // arrive as two surrogate chars and are sent one after the other.
            int msgLen = msg.Length;
            //SendInputメソッドへ渡すためのInput構造体配列を作る
            Win32API.INPUT[] inputs = new Win32API.INPUT[msg.Length * 2];
            //キー
            for (int i = 0; i < msgLen; i++)
            {
                int ii = i * 2;
                inputs[ii].type = INPUT_KEYBOARD;
                inputs[ii].ki.dwFlags = KEYEVENTF_UNICODE;
                inputs[ii].ki.wScan = msg[i];
                // Copies the key-down entry and adds KEYEVENTF_KEYUP, giving the matching release.
                inputs[ii + 1] = inputs[ii];
                inputs[ii + 1].ki.dwFlags |= KEYEVENTF_KEYUP;
            }
            return inputs;
        }
        
        /// <summary>
        /// VK_CODEをキー情報に変換する。
        /// </summary>
        /// <param name="vk"></param>
        /// <param name="bExtend"></param>
        /// <returns></returns>
        private static Win32API.INPUT[] ToInput(VKCode vk, bool bExtend)
        {
            Win32API.INPUT[] inputs = new Win32API.INPUT[2];

            int dwFlags = KEYEVENTF_KEYDOWN;
            int dwFlags2 = KEYEVENTF_KEYUP;
            // Extended keys, such as the arrows or the right-hand Ctrl, need the flag on both the
            // press and the release.
            if (bExtend)
            {
                dwFlags  |= KEYEVENTF_EXTENDEDKEY;
                dwFlags2 |= KEYEVENTF_EXTENDEDKEY;
            }

            inputs[0].type = INPUT_KEYBOARD;

            inputs[0].ki.wVk = (ushort)vk;
            // Map type 0 converts the virtual-key code to its scan code, which is sent along with
            // wVk.
            inputs[0].ki.wScan = (ushort)Win32API.MapVirtualKey(inputs[0].ki.wVk, 0);
            inputs[0].ki.dwFlags = (ushort)dwFlags;
            inputs[0].ki.time = 0;
            inputs[0].ki.dwExtraInfo = IntPtr.Zero;
                   
            inputs[1].type = INPUT_KEYBOARD;
            inputs[1].ki.wVk = (ushort)vk;
            inputs[1].ki.wScan = (ushort)Win32API.MapVirtualKey(inputs[1].ki.wVk, 0);
            inputs[1].ki.dwFlags = (ushort)dwFlags2;
            inputs[1].ki.time = 0;
            inputs[1].ki.dwExtraInfo = IntPtr.Zero;

            return inputs;
        }
        
        private static Win32API.INPUT[] ToInputCtrlV()
        {
            // Order matters: Ctrl goes down before V and comes up after it, so the V press is seen
            // with Ctrl held.
            Win32API.INPUT[] inputs = new Win32API.INPUT[4];

            inputs[0].type = INPUT_KEYBOARD;

            inputs[0].ki.wVk = (ushort)VKCode.VK_LCONTROL;
            inputs[0].ki.wScan = (ushort)Win32API.MapVirtualKey(inputs[0].ki.wVk, 0);
            inputs[0].ki.dwFlags = KEYEVENTF_KEYDOWN;
            inputs[0].ki.time = 0;
            inputs[0].ki.dwExtraInfo = IntPtr.Zero;

            inputs[1].type = INPUT_KEYBOARD;
            inputs[1].ki.wVk = (ushort)VKCode.VK_V;
            inputs[1].ki.wScan = (ushort)Win32API.MapVirtualKey(inputs[1].ki.wVk, 0);
            inputs[1].ki.dwFlags = KEYEVENTF_KEYDOWN;
            inputs[1].ki.time = 0;
            inputs[1].ki.dwExtraInfo = IntPtr.Zero;

            inputs[2].type = INPUT_KEYBOARD;
            inputs[2].ki.wVk = (ushort)VKCode.VK_V;
            inputs[2].ki.wScan = (ushort)Win32API.MapVirtualKey(inputs[2].ki.wVk, 0);
            inputs[2].ki.dwFlags = KEYEVENTF_KEYUP;
            inputs[2].ki.time = 0;
            inputs[2].ki.dwExtraInfo = IntPtr.Zero;

            inputs[3].type = INPUT_KEYBOARD;
            inputs[3].ki.wVk = (ushort)VKCode.VK_LCONTROL;
            inputs[3].ki.wScan = (ushort)Win32API.MapVirtualKey(inputs[3].ki.wVk, 0);
            inputs[3].ki.dwFlags = KEYEVENTF_KEYUP;
            inputs[3].ki.time = 0;
            inputs[3].ki.dwExtraInfo = IntPtr.Zero;

            return inputs;
        }        
    }
}
