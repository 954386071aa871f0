/*
 * Shows a password prompt whose result is read from the DialogResult property, and can also change
 * the stored password. The password is kept under key Pwd in section BTS of an ini file in
 * BTS.ConfigDir(), read through ReadIniStr and written through WriteIni. Clicking OK or pressing
 * Enter checks the typed text in OnOk, which sets DialogResult to OK on a match. The Change button
 * shows a second row where btnNOK saves a new password once the current one is confirmed. The
 * caller may set BtnChangeVisible before the form loads to hide the Change button.
 */
namespace DravoTor
{
    using Common;
    using Common.Resource;
    using CommonCtrl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class UserLogin : Form
    {
        private IContainer components;
        /// <summary>
        /// Combined with BTS.ConfigDir() to form the path "&lt;dir&gt;\DravoTor.ini", which both
        /// ReadIniStr and WriteIni use.
        /// </summary>
        private string _configFileName = "DravoTor";
        private SystemConfig _sysCofig = new SystemConfig();
        private bool _btnChangeVisible = true;
        private LimitTextBox txtPwd;
        private Label lblPwd;
        private Button btnOK;
        private Button btnCnnel;
        private Button btnChange;
        private LimitTextBox txtPwdN;
        private Label lblPwdN;
        private Button btnNOK;
        private CheckBox checkBoxShowPwd;

        public SystemConfig SysCofig
        {
            get
            {
                return this._sysCofig;
            }
            set
            {
                this._sysCofig = value;
            }
        }

        /// <summary>
        /// Only read in UserLogin_Load, so setting it after the form has loaded does not change the
        /// button.
        /// </summary>
        public bool BtnChangeVisible
        {
            get
            {
                return this._btnChangeVisible;
            }
            set
            {
                this._btnChangeVisible = value;
            }
        }

        public UserLogin()
        {
            this.InitializeComponent();
        }

        private void RefreshLanguage()
        {
            this.Text = Resource.pwdConfirm;
            this.lblPwd.Text = Resource.pwd;
            this.lblPwdN.Text = Resource.newPwd;
            this.checkBoxShowPwd.Text = Resource.showPwd;
            this.btnOK.Text = Resource.ok;
            this.btnCnnel.Text = Resource.cancel;
            this.btnChange.Text = Resource.Change;
            this.btnNOK.Text = Resource.ok;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A visible btnNOK means Change was pressed but the new password was not saved.
                // The prompt defaults to No, and any answer other than Yes leaves the form open
                // without checking the password.
                if (this.btnNOK.Visible && (MessageBox.Show(Resource.ChangePwdnotconfirm, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes))
                {
                    return;
                }
                if (this.OnOk())
                {
                    base.Close();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shared by btnOK_Click and txtPwd_KeyDown. A blank or whitespace-only entry is rejected
        /// before any comparison is made. A true result tells the caller to close the form.
        /// </summary>
        private bool OnOk()
        {
            string pwd = this.ReadIniStr("Pwd", "bramedor");
            string text = this.txtPwd.Text;
            if (string.IsNullOrWhiteSpace(this.txtPwd.Text))
            {
                MessageBox.Show(Resource.pwdemptyaddnew, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // String.Equals is ordinal and case-sensitive, so " abc" does not match a stored "abc"
            // because leading or trailing spaces count.
            if (text.Equals(pwd))
            {
                // The OK result is set here, but the callers close the form themselves.
                base.DialogResult = DialogResult.OK;
                return true;
            }
            MessageBox.Show(Resource.pwdErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        public string ReadIniStr(string strKey, string strDefault)
        {
            return IniFile.Read(BTS.ConfigDir() + @"\" + this._configFileName + ".ini", "BTS", strKey, strDefault, 0x400);
        }

        /// <summary>
        /// The section is a parameter here. btnNOK_Click passes "BTS" so that the key written
        /// matches the one ReadIniStr reads.
        /// </summary>
        public void WriteIni(string strNode, string strKey, string strValue)
        {
            IniFile.Write(BTS.ConfigDir() + @"\" + this._configFileName + ".ini", strNode, strKey, strValue);
        }

        private void btnCnnel_Click(object sender, EventArgs e)
        {
            base.Close();
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Only reveals the new-password row. Nothing is saved until btnNOK is clicked.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            this.lblPwdN.Visible = true;
            this.txtPwdN.Visible = true;
            this.btnNOK.Visible = true;
            this.Refresh();
        }

        /// <summary>
        /// Saves only when the current password in txtPwd matches the stored one and txtPwdN is not
        /// blank. The new text is written exactly as typed, without trimming.
        /// </summary>
        private void btnNOK_Click(object sender, EventArgs e)
        {
            string pwd = this.ReadIniStr("Pwd", "bramedor");
            string text = this.txtPwd.Text;
            if (string.IsNullOrWhiteSpace(this.txtPwd.Text))
            {
                MessageBox.Show(Resource.pwdemptyaddnew, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (text.Equals(pwd))
            {
                if (string.IsNullOrWhiteSpace(this.txtPwdN.Text))
                {
                    MessageBox.Show(Resource.pwdemptyaddnew, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    this.WriteIni("BTS", "Pwd", this.txtPwdN.Text);
                    // Hiding the row again stops btnOK_Click from asking for confirmation. The
                    // form stays open, so the user can then log in with the new password.
                    this.lblPwdN.Visible = false;
                    this.txtPwdN.Visible = false;
                    this.btnNOK.Visible = false;
                }
            }
            else
            {
                MessageBox.Show(Resource.pwdErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void txtPwd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter calls OnOk directly, which skips both the change-mode prompt and the exception
            // logging in btnOK_Click.
            if ((e.KeyCode == Keys.Return) && this.OnOk())
            {
                base.Close();
            }
        }

        private void checkBoxShowPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxShowPwd.Checked)
            {
                // '\0' turns masking off. Only txtPwd is affected, because txtPwdN is never given
                // a PasswordChar.
                this.txtPwd.PasswordChar = '\0';
            }
            else
            {
                this.txtPwd.PasswordChar = '*';
            }
        }

        private void lblPwd_Click(object sender, EventArgs e)
        {
        }

        private void lblPwdN_Click(object sender, EventArgs e)
        {
        }

        private void UserLogin_Load(object sender, EventArgs e)
        {
            try
            {
                // Replaces the designer's literal captions with the localized Resource strings.
                this.RefreshLanguage();
                this.btnChange.Visible = this._btnChangeVisible;
                if (!this._btnChangeVisible)
                {
                    // When Change is hidden, Cancel moves to the position btnChange would have
                    // occupied.
                    this.btnCnnel.Location = this.btnChange.Location;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. lblPwdN, txtPwdN and btnNOK start hidden until btnChange_Click shows
        /// them, and the TextEncode of each text box is loaded from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserLogin));
            this.lblPwd = new Label();
            this.btnOK = new Button();
            this.btnCnnel = new Button();
            this.btnChange = new Button();
            this.lblPwdN = new Label();
            this.btnNOK = new Button();
            this.txtPwdN = new LimitTextBox();
            this.txtPwd = new LimitTextBox();
            this.checkBoxShowPwd = new CheckBox();
            base.SuspendLayout();
            this.lblPwd.AutoSize = true;
            this.lblPwd.Location = new Point(0x35, 0x32);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new Size(0x29, 12);
            this.lblPwd.TabIndex = 1;
            this.lblPwd.Text = "密码：";
            this.lblPwd.Click += new EventHandler(this.lblPwd_Click);
            this.btnOK.Location = new Point(50, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x17);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCnnel.Location = new Point(0x95, 120);
            this.btnCnnel.Name = "btnCnnel";
            this.btnCnnel.Size = new Size(0x4b, 0x17);
            this.btnCnnel.TabIndex = 3;
            this.btnCnnel.Text = "取消";
            this.btnCnnel.UseVisualStyleBackColor = true;
            this.btnCnnel.Click += new EventHandler(this.btnCnnel_Click);
            this.btnChange.Location = new Point(0xfc, 120);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new Size(0x4b, 0x17);
            this.btnChange.TabIndex = 4;
            this.btnChange.Text = "更改";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new EventHandler(this.btnChange_Click);
            this.lblPwdN.AutoSize = true;
            this.lblPwdN.Location = new Point(0x35, 0x55);
            this.lblPwdN.Name = "lblPwdN";
            this.lblPwdN.Size = new Size(0x35, 12);
            this.lblPwdN.TabIndex = 6;
            this.lblPwdN.Text = "新密码：";
            this.lblPwdN.Visible = false;
            this.lblPwdN.Click += new EventHandler(this.lblPwdN_Click);
            this.btnNOK.Location = new Point(0xfc, 0x51);
            this.btnNOK.Name = "btnNOK";
            this.btnNOK.Size = new Size(0x4b, 0x17);
            this.btnNOK.TabIndex = 7;
            this.btnNOK.Text = "确定";
            this.btnNOK.UseVisualStyleBackColor = true;
            this.btnNOK.Visible = false;
            this.btnNOK.Click += new EventHandler(this.btnNOK_Click);
            this.txtPwdN.BackColor = Color.FromArgb(0xfe, 240, 0x9e);
            this.txtPwdN.BorderStyle = BorderStyle.FixedSingle;
            this.txtPwdN.Font = new Font("微软雅黑", 9f);
            this.txtPwdN.ForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            this.txtPwdN.Location = new Point(0x85, 80);
            this.txtPwdN.Name = "txtPwdN";
            this.txtPwdN.Size = new Size(100, 0x17);
            this.txtPwdN.TabIndex = 5;
            this.txtPwdN.TextEncode = (Encoding) resources.GetObject("txtPwdN.TextEncode");
            this.txtPwdN.Visible = false;
            this.txtPwd.BackColor = Color.FromArgb(0xfe, 240, 0x9e);
            this.txtPwd.BorderStyle = BorderStyle.FixedSingle;
            this.txtPwd.Font = new Font("微软雅黑", 9f);
            this.txtPwd.ForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            this.txtPwd.Location = new Point(0x85, 0x2d);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new Size(100, 0x17);
            this.txtPwd.TabIndex = 0;
            this.txtPwd.TextEncode = (Encoding) resources.GetObject("txtPwd.TextEncode");
            this.txtPwd.KeyDown += new KeyEventHandler(this.txtPwd_KeyDown);
            this.checkBoxShowPwd.AutoSize = true;
            this.checkBoxShowPwd.Location = new Point(0xfd, 0x30);
            this.checkBoxShowPwd.Name = "checkBoxShowPwd";
            this.checkBoxShowPwd.Size = new Size(0x48, 0x10);
            this.checkBoxShowPwd.TabIndex = 0x2a;
            this.checkBoxShowPwd.Text = "显示密码";
            this.checkBoxShowPwd.UseVisualStyleBackColor = true;
            this.checkBoxShowPwd.CheckedChanged += new EventHandler(this.checkBoxShowPwd_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x176, 0xb8);
            base.Controls.Add(this.checkBoxShowPwd);
            base.Controls.Add(this.btnNOK);
            base.Controls.Add(this.lblPwdN);
            base.Controls.Add(this.txtPwdN);
            base.Controls.Add(this.btnChange);
            base.Controls.Add(this.btnCnnel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.lblPwd);
            base.Controls.Add(this.txtPwd);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "UserLogin";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "密码确认";
            base.Load += new EventHandler(this.UserLogin_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
