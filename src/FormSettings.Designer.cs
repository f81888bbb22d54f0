namespace MagEditWin10
{
    partial class FormSettings
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gpbOutputStartPosition = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtStartPosition = new System.Windows.Forms.TextBox();
            this.gpbPrefix = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbPrefix3 = new System.Windows.Forms.ComboBox();
            this.cmbPrefix2 = new System.Windows.Forms.ComboBox();
            this.cmbPrefix1 = new System.Windows.Forms.ComboBox();
            this.gpbSuffix = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbSuffix3 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbSuffix2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbSuffix1 = new System.Windows.Forms.ComboBox();
            this.gpbOptions = new System.Windows.Forms.GroupBox();
            this.chkDisableIme = new System.Windows.Forms.CheckBox();
            this.chkCopyPaste = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbort = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.rdoPartSend = new System.Windows.Forms.RadioButton();
            this.rdoAllSend = new System.Windows.Forms.RadioButton();
            this.gpbOutputSendCharacters = new System.Windows.Forms.GroupBox();
            this.txtSendLength = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.gpbOutputStartPosition.SuspendLayout();
            this.gpbPrefix.SuspendLayout();
            this.gpbSuffix.SuspendLayout();
            this.gpbOptions.SuspendLayout();
            this.gpbOutputSendCharacters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // gpbOutputStartPosition
            // 
            this.gpbOutputStartPosition.Controls.Add(this.label9);
            this.gpbOutputStartPosition.Controls.Add(this.txtStartPosition);
            this.gpbOutputStartPosition.Location = new System.Drawing.Point(12, 12);
            this.gpbOutputStartPosition.Name = "gpbOutputStartPosition";
            this.gpbOutputStartPosition.Size = new System.Drawing.Size(380, 63);
            this.gpbOutputStartPosition.TabIndex = 0;
            this.gpbOutputStartPosition.TabStop = false;
            this.gpbOutputStartPosition.Text = "出力データ開始位置";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(93, 30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 7;
            this.label9.Text = "文字目から";
            // 
            // txtStartPosition
            // 
            this.txtStartPosition.Location = new System.Drawing.Point(18, 27);
            this.txtStartPosition.Name = "txtStartPosition";
            this.txtStartPosition.Size = new System.Drawing.Size(48, 19);
            this.txtStartPosition.TabIndex = 6;
            this.txtStartPosition.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Validating);
            this.txtStartPosition.Validated += new System.EventHandler(this.TextBox_Validated);
            // 
            // gpbPrefix
            // 
            this.gpbPrefix.Controls.Add(this.label5);
            this.gpbPrefix.Controls.Add(this.label4);
            this.gpbPrefix.Controls.Add(this.label3);
            this.gpbPrefix.Controls.Add(this.cmbPrefix3);
            this.gpbPrefix.Controls.Add(this.cmbPrefix2);
            this.gpbPrefix.Controls.Add(this.cmbPrefix1);
            this.gpbPrefix.Location = new System.Drawing.Point(12, 179);
            this.gpbPrefix.Name = "gpbPrefix";
            this.gpbPrefix.Size = new System.Drawing.Size(180, 142);
            this.gpbPrefix.TabIndex = 1;
            this.gpbPrefix.TabStop = false;
            this.gpbPrefix.Text = "プリフィックス文字";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "3.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "2.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "1.";
            // 
            // cmbPrefix3
            // 
            this.cmbPrefix3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrefix3.FormattingEnabled = true;
            this.cmbPrefix3.Location = new System.Drawing.Point(51, 100);
            this.cmbPrefix3.Name = "cmbPrefix3";
            this.cmbPrefix3.Size = new System.Drawing.Size(100, 20);
            this.cmbPrefix3.TabIndex = 2;
            // 
            // cmbPrefix2
            // 
            this.cmbPrefix2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrefix2.FormattingEnabled = true;
            this.cmbPrefix2.Location = new System.Drawing.Point(51, 64);
            this.cmbPrefix2.Name = "cmbPrefix2";
            this.cmbPrefix2.Size = new System.Drawing.Size(100, 20);
            this.cmbPrefix2.TabIndex = 1;
            // 
            // cmbPrefix1
            // 
            this.cmbPrefix1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrefix1.FormattingEnabled = true;
            this.cmbPrefix1.Location = new System.Drawing.Point(51, 28);
            this.cmbPrefix1.Name = "cmbPrefix1";
            this.cmbPrefix1.Size = new System.Drawing.Size(100, 20);
            this.cmbPrefix1.TabIndex = 0;
            // 
            // gpbSuffix
            // 
            this.gpbSuffix.Controls.Add(this.label8);
            this.gpbSuffix.Controls.Add(this.cmbSuffix3);
            this.gpbSuffix.Controls.Add(this.label7);
            this.gpbSuffix.Controls.Add(this.cmbSuffix2);
            this.gpbSuffix.Controls.Add(this.label6);
            this.gpbSuffix.Controls.Add(this.cmbSuffix1);
            this.gpbSuffix.Location = new System.Drawing.Point(212, 179);
            this.gpbSuffix.Name = "gpbSuffix";
            this.gpbSuffix.Size = new System.Drawing.Size(180, 142);
            this.gpbSuffix.TabIndex = 2;
            this.gpbSuffix.TabStop = false;
            this.gpbSuffix.Text = "サフィックス文字";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 103);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "3.";
            // 
            // cmbSuffix3
            // 
            this.cmbSuffix3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSuffix3.FormattingEnabled = true;
            this.cmbSuffix3.Location = new System.Drawing.Point(51, 100);
            this.cmbSuffix3.Name = "cmbSuffix3";
            this.cmbSuffix3.Size = new System.Drawing.Size(100, 20);
            this.cmbSuffix3.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(13, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "2.";
            // 
            // cmbSuffix2
            // 
            this.cmbSuffix2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSuffix2.FormattingEnabled = true;
            this.cmbSuffix2.Location = new System.Drawing.Point(51, 64);
            this.cmbSuffix2.Name = "cmbSuffix2";
            this.cmbSuffix2.Size = new System.Drawing.Size(100, 20);
            this.cmbSuffix2.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "1.";
            // 
            // cmbSuffix1
            // 
            this.cmbSuffix1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSuffix1.FormattingEnabled = true;
            this.cmbSuffix1.Location = new System.Drawing.Point(51, 28);
            this.cmbSuffix1.Name = "cmbSuffix1";
            this.cmbSuffix1.Size = new System.Drawing.Size(100, 20);
            this.cmbSuffix1.TabIndex = 0;
            // 
            // gpbOptions
            // 
            this.gpbOptions.Controls.Add(this.chkDisableIme);
            this.gpbOptions.Controls.Add(this.chkCopyPaste);
            this.gpbOptions.Location = new System.Drawing.Point(12, 327);
            this.gpbOptions.Name = "gpbOptions";
            this.gpbOptions.Size = new System.Drawing.Size(380, 78);
            this.gpbOptions.TabIndex = 0;
            this.gpbOptions.TabStop = false;
            this.gpbOptions.Text = "その他オプション";
            // 
            // chkDisableIme
            // 
            this.chkDisableIme.AutoSize = true;
            this.chkDisableIme.Location = new System.Drawing.Point(18, 25);
            this.chkDisableIme.Name = "chkDisableIme";
            this.chkDisableIme.Size = new System.Drawing.Size(238, 16);
            this.chkDisableIme.TabIndex = 1;
            this.chkDisableIme.Text = "文字の送信前にIMEを強制的にオフにします。";
            this.chkDisableIme.UseVisualStyleBackColor = true;
            // 
            // chkCopyPaste
            // 
            this.chkCopyPaste.AutoSize = true;
            this.chkCopyPaste.Location = new System.Drawing.Point(18, 47);
            this.chkCopyPaste.Name = "chkCopyPaste";
            this.chkCopyPaste.Size = new System.Drawing.Size(240, 16);
            this.chkCopyPaste.TabIndex = 0;
            this.chkCopyPaste.Text = "文字列をクリップボードを経由して送信します。";
            this.chkCopyPaste.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(402, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "保存";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAbort
            // 
            this.btnAbort.Location = new System.Drawing.Point(402, 52);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(75, 23);
            this.btnAbort.TabIndex = 7;
            this.btnAbort.Text = "中止";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(402, 108);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 8;
            this.btnDefault.Text = "デフォルト";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // rdoPartSend
            // 
            this.rdoPartSend.AutoSize = true;
            this.rdoPartSend.Location = new System.Drawing.Point(18, 30);
            this.rdoPartSend.Name = "rdoPartSend";
            this.rdoPartSend.Size = new System.Drawing.Size(134, 16);
            this.rdoPartSend.TabIndex = 4;
            this.rdoPartSend.Text = "文字数を指定して出力";
            this.rdoPartSend.UseVisualStyleBackColor = true;
            // 
            // rdoAllSend
            // 
            this.rdoAllSend.AutoSize = true;
            this.rdoAllSend.Location = new System.Drawing.Point(18, 61);
            this.rdoAllSend.Name = "rdoAllSend";
            this.rdoAllSend.Size = new System.Drawing.Size(105, 16);
            this.rdoAllSend.TabIndex = 5;
            this.rdoAllSend.Text = "残りをすべて出力";
            this.rdoAllSend.UseVisualStyleBackColor = true;
            // 
            // gpbOutputSendCharacters
            // 
            this.gpbOutputSendCharacters.Controls.Add(this.txtSendLength);
            this.gpbOutputSendCharacters.Controls.Add(this.rdoPartSend);
            this.gpbOutputSendCharacters.Controls.Add(this.rdoAllSend);
            this.gpbOutputSendCharacters.Location = new System.Drawing.Point(12, 81);
            this.gpbOutputSendCharacters.Name = "gpbOutputSendCharacters";
            this.gpbOutputSendCharacters.Size = new System.Drawing.Size(380, 92);
            this.gpbOutputSendCharacters.TabIndex = 9;
            this.gpbOutputSendCharacters.TabStop = false;
            this.gpbOutputSendCharacters.Text = "送信文字数";
            // 
            // txtSendLength
            // 
            this.txtSendLength.Location = new System.Drawing.Point(158, 29);
            this.txtSendLength.Name = "txtSendLength";
            this.txtSendLength.Size = new System.Drawing.Size(48, 19);
            this.txtSendLength.TabIndex = 6;
            this.txtSendLength.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Validating);
            this.txtSendLength.Validated += new System.EventHandler(this.TextBox_Validated);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 417);
            this.ControlBox = false;
            this.Controls.Add(this.gpbOutputSendCharacters);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gpbOptions);
            this.Controls.Add(this.gpbSuffix);
            this.Controls.Add(this.gpbPrefix);
            this.Controls.Add(this.gpbOutputStartPosition);
            this.Name = "FormSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MagEdit for Windows 10 設定";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.gpbOutputStartPosition.ResumeLayout(false);
            this.gpbOutputStartPosition.PerformLayout();
            this.gpbPrefix.ResumeLayout(false);
            this.gpbPrefix.PerformLayout();
            this.gpbSuffix.ResumeLayout(false);
            this.gpbSuffix.PerformLayout();
            this.gpbOptions.ResumeLayout(false);
            this.gpbOptions.PerformLayout();
            this.gpbOutputSendCharacters.ResumeLayout(false);
            this.gpbOutputSendCharacters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpbOutputStartPosition;
        private System.Windows.Forms.GroupBox gpbPrefix;
        private System.Windows.Forms.GroupBox gpbSuffix;
        private System.Windows.Forms.GroupBox gpbOptions;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbort;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.ComboBox cmbPrefix3;
        private System.Windows.Forms.ComboBox cmbPrefix2;
        private System.Windows.Forms.ComboBox cmbPrefix1;
        private System.Windows.Forms.ComboBox cmbSuffix3;
        private System.Windows.Forms.ComboBox cmbSuffix2;
        private System.Windows.Forms.ComboBox cmbSuffix1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkCopyPaste;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtStartPosition;
        private System.Windows.Forms.RadioButton rdoAllSend;
        private System.Windows.Forms.RadioButton rdoPartSend;
        private System.Windows.Forms.GroupBox gpbOutputSendCharacters;
        private System.Windows.Forms.TextBox txtSendLength;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.CheckBox chkDisableIme;
    }
}
