/*
 * The Win32 virtual key codes that the program sends, typed as ushort so they fit KEYBDINPUT.wVk.
 */
namespace MagEditWin10.Common
{
    /// <summary>
    /// 仮想キーコード（Win32 の VK_* の値）
    /// </summary>
    public enum VKCode : ushort
    {
        VK_BACK = 0x08,
        VK_TAB = 0x09,
        VK_RETURN = 0x0D,
        VK_ESCAPE = 0x1B,
        VK_SPACE = 0x20,
        VK_PRIOR = 0x21,
        VK_NEXT = 0x22,
        VK_END = 0x23,
        VK_HOME = 0x24,
        VK_LEFT = 0x25,
        VK_UP = 0x26,
        VK_RIGHT = 0x27,
        VK_DOWN = 0x28,
        VK_INSERT = 0x2D,
        VK_DELETE = 0x2E,
        /// <summary>
        /// VK_LCONTROL and VK_V together make up the Ctrl+V paste key sequence.
        /// </summary>
        VK_V = 0x56,
        VK_LCONTROL = 0xA2,
    }
}
