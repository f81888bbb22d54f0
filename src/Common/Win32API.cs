/*
 * Declares the user32 and imm32 calls and the keyboard INPUT layout used to inject keystrokes and
 * to reach a window's IME. The structs are laid out sequentially so they match the native ones in
 * both 32-bit and 64-bit processes.
 */
using System;
using System.Runtime.InteropServices;

namespace MagEditWin10.Common
{
    /// <summary>
    /// Win32 API の宣言
    /// </summary>
    public static class Win32API
    {
        /// <summary>
        /// Win32 の KEYBDINPUT
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct KEYBDINPUT
        {
            public ushort wVk;
            /// <summary>
            /// With KEYEVENTF_UNICODE in dwFlags, wScan carries the UTF-16 code unit and wVk is 0.
            /// </summary>
            public ushort wScan;
            public uint dwFlags;
            public uint time;
            public IntPtr dwExtraInfo;
        }

        /// <summary>
        /// Win32 の INPUT。共用体のうち最も大きい MOUSEINPUT は KEYBDINPUT より 8 バイト長いため、
        /// その分を埋めて 64 ビットで 40、32 ビットで 28 バイトにする。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct INPUT
        {
            /// <summary>
            /// A type of 1 is INPUT_KEYBOARD, which makes ki the member that is read.
            /// </summary>
            public uint type;
            public KEYBDINPUT ki;
            private uint padding1;
            private uint padding2;
        }

        /// <summary>
        /// cbSize must equal the marshalled size of INPUT. The result is the number of events
        /// inserted, and 0 means the input was blocked or failed, with the reason readable through
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern uint SendInput(int nInputs, INPUT[] pInputs, int cbSize);

        [DllImport("user32.dll", EntryPoint = "MapVirtualKeyW")]
        public static extern uint MapVirtualKey(uint uCode, uint uMapType);

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", EntryPoint = "SendMessageW")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, int lParam);

        [DllImport("imm32.dll")]
        public static extern IntPtr ImmGetDefaultIMEWnd(IntPtr hWnd);
    }
}
