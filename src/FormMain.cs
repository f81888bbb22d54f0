using MagEditWin10.ControlClass;
using System;
using System.Windows.Forms;

namespace MagEditWin10
{
    /// <summary>
    /// タスクトレイ常駐用のメイン画面（画面自体は表示しない）
    /// </summary>
    public partial class FormMain : Form
    {
        private clsReaderControl readerControl;

        public FormMain()
        {
            InitializeComponent();
            notifyIcon.Icon = Properties.Resources._16x16_disconnect;
        }

        /// <summary>
        /// 常駐アプリなので画面は出さない。初回はハンドルを作り、Load を通す。
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!IsHandleCreated)
            {
                CreateHandle();
                OnLoad(EventArgs.Empty);
            }
            base.SetVisibleCore(false);
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            readerControl = new clsReaderControl();
            readerControl.StartDeviceWatcher();
        }

        private void menuSettings_Click(object sender, EventArgs e)
        {
            using (var form = new FormSettings())
            {
                // Mono validates the boxes when a dialog closes, which Windows does not, so a
                // screen that closes itself over an empty box (a malformed file) would stay open.
                form.FormClosing += (s, args) => args.Cancel = false;
                form.ShowDialog();
            }
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            notifyIcon.Visible = false;
            Application.Exit();
        }
    }
}
