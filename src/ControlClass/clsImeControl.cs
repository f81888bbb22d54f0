/*
 * Closes the input method of the foreground window by sending WM_IME_CONTROL, with
 * IMC_SETOPENSTATUS and an open status of 0, to that window's default IME window.
 */
using MagEditWin10.Common;
using System;

namespace MagEditWin10.ControlClass
{
    public class clsImeControl
    {
        private const int WM_IME_CONTROL = 0x283;
        private const int IMC_GETOPENSTATUS = 0x0005;
        private const int IMC_SETOPENSTATUS = 0x0006;

        /// <summary>
        /// IMEを強制的に無効化
        /// </summary>
        public static void SetImeDisabled()
        {
            IntPtr hwnd = Win32API.GetForegroundWindow();
            IntPtr hIme = Win32API.ImmGetDefaultIMEWnd(hwnd);
            Win32API.SendMessage(hIme, WM_IME_CONTROL, new IntPtr(IMC_SETOPENSTATUS), 0);
        }
    }
}
