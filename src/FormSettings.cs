/*
 * Settings dialog that fills its controls from the saved settings on load and checks the two
 * number boxes. When confirmed, it writes the control values back through SettingsSerializer as
 * strings. Every button asks for OK in a message box before acting: save then close, close without
 * saving, or overwrite the file with default settings and reload from it. Init is the one path
 * that fills the controls, so it runs both at load and after a restore.
 */
using MagEditWin10.Common;
using MagEditWin10.Config;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MagEditWin10
{
    public partial class FormSettings : Form
    {
        public FormSettings()
        {
            InitializeComponent();
        }

        private void FormSettings_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.MainIcon;
            Init();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (SetMessageBox($@"現在の設定情報を保存して{"\r\n"}この画面を閉じます。", "確認", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                SaveSettings();
                Close();
            }
        }

        private void btnAbort_Click(object sender, System.EventArgs e)
        {
            if (SetMessageBox($@"現在の設定情報を破棄して{"\r\n"}この画面を閉じます。", "確認", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                Close();
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            if (SetMessageBox($@"現在の設定情報を破棄して{"\r\n"}設定を初期状態に戻します。", "確認", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                RestoreSettings();
            }
        }

        private void TextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Accepts 1 to 999 written without a leading zero: "7" and "999" pass, while "07", "0"
            // and "1000" fail.
            var reg = new System.Text.RegularExpressions.Regex(@"^([1-9][0-9]{0,2})$");
            if (!reg.IsMatch(((TextBox)sender).Text))
            {
                errorProvider.SetError((TextBox)sender, "1-999 の半角整数のみ");
                // Cancelling the event keeps focus in the box until its text is valid. Both number
                // boxes share this handler and TextBox_Validated, which clears the error mark once
                // validation passes.
                e.Cancel = true;
            }
        }

        private void TextBox_Validated(object sender, System.EventArgs e)
        {
            errorProvider.SetError((TextBox)sender, null);
        }

        /// <summary>
        /// コントロールを初期化
        /// </summary>
        private void Init()
        {
            // 設定読込
            SettingsParsed settings;
            // If the settings cannot be loaded, the form shows an error and closes instead of
            // falling back to default values.
            if (SettingsSerializer.LoadCurrentSettings(out settings))
            {
                txtStartPosition.Text = settings.StartPosition.ToString();
                rdoPartSend.Checked = settings.PartSend;
                rdoAllSend.Checked = settings.AllSend;
                txtSendLength.Text = settings.SendLength.ToString();

                var cmbs = new[] { cmbPrefix1, cmbPrefix2, cmbPrefix3, cmbSuffix1, cmbSuffix2, cmbSuffix3 };
                var vals = new[] { settings.Prefix1, settings.Prefix2, settings.Prefix3, settings.Suffix1, settings.Suffix2, settings.Suffix3 };
                var options = new List<string>();
                foreach (var option in Constants.PREFIXSUFFIX_DISPLAY_VKCODE_EXTENDED) { options.Add(option.text); }

                // コンボボックスのセット
                for (var i = 0; i < cmbs.Length; i++)
                {
                    // Each combo box gets the same option texts, in the order of
                    // PREFIXSUFFIX_DISPLAY_VKCODE_EXTENDED, so a stored value is an index into
                    // that list.
                    cmbs[i].Items.Clear();
                    cmbs[i].BeginUpdate();
                    cmbs[i].Items.AddRange(options.ToArray());
                    cmbs[i].EndUpdate();

                    // The stored index must lie between -1 and the option count minus one, because
                    // ComboBox throws on any other SelectedIndex.
                    cmbs[i].SelectedIndex = vals[i];
                }

                chkDisableIme.Checked = settings.DisableIme;
                chkCopyPaste.Checked = settings.CopyPaste;
            }
            else
            {
                SetMessageBox("設定ファイルが不正です。", "エラー", MessageBoxButtons.OK);
                this.Close();
            }
        }

        /// <summary>
        /// 設定情報をXMLに保存
        /// </summary>
        private void SaveSettings()
        {
            // Values are stored as text: the number boxes as typed, booleans as "True" or "False",
            // and each combo box as its selected index.
            SettingsSerializer.XmlWrite(new SettingsXml
            {
                StartPostion = txtStartPosition.Text,
                PartSend = rdoPartSend.Checked.ToString(),
                AllSend = rdoAllSend.Checked.ToString(),
                SendLength = txtSendLength.Text,
                Prefix1 = cmbPrefix1.SelectedIndex.ToString(),
                Prefix2 = cmbPrefix2.SelectedIndex.ToString(),
                Prefix3 = cmbPrefix3.SelectedIndex.ToString(),
                Suffix1 = cmbSuffix1.SelectedIndex.ToString(),
                Suffix2 = cmbSuffix2.SelectedIndex.ToString(),
                Suffix3 = cmbSuffix3.SelectedIndex.ToString(),
                DisableIme = chkDisableIme.Checked.ToString(),
                CopyPaste = chkCopyPaste.Checked.ToString(),
            });
        }

        /// <summary>
        /// デフォルトの設定情報に戻す
        /// </summary>
        private void RestoreSettings()
        {
            // Writing a fresh SettingsXml must come before Init, which reads the file back, so the
            // controls then show what the file now holds.
            SettingsSerializer.XmlWrite(new SettingsXml());
            Init();
        }

        /// <summary>
        /// 画面のメッセージボックスを表示する
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        private DialogResult SetMessageBox(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }
    }
}
