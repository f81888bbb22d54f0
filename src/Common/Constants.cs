namespace MagEditWin10.Common
{
    /// <summary>
    /// 共通定数
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// 多重起動防止用のミューテックス名
        /// </summary>
        public const string MUTEX_NAME = "MagneticStripeKeyboardWedge.SingleInstance";

        /// <summary>
        /// 設定ファイル名（作業フォルダ直下）
        /// </summary>
        public const string SETTINGS_FILE_NAME = "settings.xml";

        /// <summary>
        /// ファンクションマーク形式で各トラックの先頭に付加するマーク
        /// </summary>
        public const string FUNCTION_MARK = "#";

        /// <summary>
        /// プリフィックス・サフィックスで送信できるキー（表示名、仮想キーコード、拡張キーか）。
        /// 設定ファイルにはこの配列の番号を保存する。0 はキーなし、1 は Enter。
        /// </summary>
        public static readonly (string text, VKCode vkCode, bool bExtend)[] PREFIXSUFFIX_DISPLAY_VKCODE_EXTENDED =
        {
            ("なし",      0,                  false),
            ("Enter",     VKCode.VK_RETURN,   false),
            ("Tab",       VKCode.VK_TAB,      false),
            ("Space",     VKCode.VK_SPACE,    false),
            ("Esc",       VKCode.VK_ESCAPE,   false),
            ("BackSpace", VKCode.VK_BACK,     false),
            ("←",         VKCode.VK_LEFT,     true),
            ("↑",         VKCode.VK_UP,       true),
            ("→",         VKCode.VK_RIGHT,    true),
            ("↓",         VKCode.VK_DOWN,     true),
            ("Insert",    VKCode.VK_INSERT,   true),
            ("Delete",    VKCode.VK_DELETE,   true),
            ("Home",      VKCode.VK_HOME,     true),
            ("End",       VKCode.VK_END,      true),
            ("Page Up",   VKCode.VK_PRIOR,    true),
            ("Page Down", VKCode.VK_NEXT,     true),
        };
    }
}
