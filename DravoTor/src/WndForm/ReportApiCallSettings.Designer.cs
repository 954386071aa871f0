using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using CommonCtrl;

namespace DravoTor.WndForm {
    public partial class ReportApiCallSettings : Form {
		
		//Form 重写 Dispose，以清理组件列表。
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//Windows 窗体设计器所必需的
		private IContainer components;

		//注意: 以下过程是 Windows 窗体设计器所必需的
		//可以使用 Windows 窗体设计器修改它。  
		//不要使用代码编辑器修改它。
		[DebuggerStepThrough()]
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportApiCallSettings));
            this.lblServerPort = new System.Windows.Forms.Label();
            this.txtServerPwd = new CommonCtrl.LimitTextBox();
            this.txtServerPort = new CommonCtrl.LimitTextBox();
            this.lblServerUser = new System.Windows.Forms.Label();
            this.lblServerIP = new System.Windows.Forms.Label();
            this.txtServerName = new CommonCtrl.LimitTextBox();
            this.txtServerIP = new CommonCtrl.LimitTextBox();
            this.txtServerUser = new CommonCtrl.LimitTextBox();
            this.lblServerName = new System.Windows.Forms.Label();
            this.lblServerPwd = new System.Windows.Forms.Label();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.tpServerSetting = new System.Windows.Forms.TabPage();
            this.tpExportDemoClass = new System.Windows.Forms.TabPage();
            this.dgvExportDemoClass = new System.Windows.Forms.DataGridView();
            this.panelCtrlBtn = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tlpMainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.dgvColDataPackName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColDataPackRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColDataPackExportBtn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tcSettings.SuspendLayout();
            this.tpServerSetting.SuspendLayout();
            this.tpExportDemoClass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExportDemoClass)).BeginInit();
            this.panelCtrlBtn.SuspendLayout();
            this.tlpMainLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblServerPort
            // 
            this.lblServerPort.AutoSize = true;
            this.lblServerPort.Location = new System.Drawing.Point(19, 51);
            this.lblServerPort.Name = "lblServerPort";
            this.lblServerPort.Size = new System.Drawing.Size(83, 12);
            this.lblServerPort.TabIndex = 48;
            this.lblServerPort.Text = "服务器端口号:";
            // 
            // txtServerPwd
            // 
            this.txtServerPwd.BackColor = System.Drawing.SystemColors.Window;
            this.txtServerPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServerPwd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtServerPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtServerPwd.Location = new System.Drawing.Point(160, 135);
            this.txtServerPwd.MaxLength = 50;
            this.txtServerPwd.Name = "txtServerPwd";
            this.txtServerPwd.PasswordChar = '*';
            this.txtServerPwd.Size = new System.Drawing.Size(206, 23);
            this.txtServerPwd.TabIndex = 29;
            this.txtServerPwd.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtServerPwd.TextEncode")));
            this.txtServerPwd.Visible = false;
            // 
            // txtServerPort
            // 
            this.txtServerPort.BackColor = System.Drawing.SystemColors.Window;
            this.txtServerPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServerPort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtServerPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtServerPort.Location = new System.Drawing.Point(160, 46);
            this.txtServerPort.MaxLength = 5;
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.Size = new System.Drawing.Size(206, 23);
            this.txtServerPort.TabIndex = 28;
            this.txtServerPort.Text = "9002";
            this.txtServerPort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtServerPort.TextEncode")));
            this.txtServerPort.TextInputType = CommonCtrl.LimitTextBox.InputType.Decimal;
            // 
            // lblServerUser
            // 
            this.lblServerUser.AutoSize = true;
            this.lblServerUser.Location = new System.Drawing.Point(19, 111);
            this.lblServerUser.Name = "lblServerUser";
            this.lblServerUser.Size = new System.Drawing.Size(83, 12);
            this.lblServerUser.TabIndex = 39;
            this.lblServerUser.Text = "服务器用户名:";
            this.lblServerUser.Visible = false;
            // 
            // lblServerIP
            // 
            this.lblServerIP.AutoSize = true;
            this.lblServerIP.Location = new System.Drawing.Point(19, 22);
            this.lblServerIP.Name = "lblServerIP";
            this.lblServerIP.Size = new System.Drawing.Size(59, 12);
            this.lblServerIP.TabIndex = 45;
            this.lblServerIP.Text = "服务器IP:";
            // 
            // txtServerName
            // 
            this.txtServerName.BackColor = System.Drawing.SystemColors.Window;
            this.txtServerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServerName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtServerName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtServerName.Location = new System.Drawing.Point(160, 77);
            this.txtServerName.MaxLength = 20;
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(206, 23);
            this.txtServerName.TabIndex = 27;
            this.txtServerName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtServerName.TextEncode")));
            this.txtServerName.Visible = false;
            // 
            // txtServerIP
            // 
            this.txtServerIP.BackColor = System.Drawing.SystemColors.Window;
            this.txtServerIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServerIP.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtServerIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtServerIP.Location = new System.Drawing.Point(160, 17);
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Size = new System.Drawing.Size(206, 23);
            this.txtServerIP.TabIndex = 26;
            this.txtServerIP.Text = "127.0.0.1";
            this.txtServerIP.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtServerIP.TextEncode")));
            this.txtServerIP.TextInputType = CommonCtrl.LimitTextBox.InputType.IPv4;
            // 
            // txtServerUser
            // 
            this.txtServerUser.BackColor = System.Drawing.SystemColors.Window;
            this.txtServerUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServerUser.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtServerUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtServerUser.Location = new System.Drawing.Point(160, 106);
            this.txtServerUser.MaxLength = 20;
            this.txtServerUser.Name = "txtServerUser";
            this.txtServerUser.Size = new System.Drawing.Size(206, 23);
            this.txtServerUser.TabIndex = 28;
            this.txtServerUser.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtServerUser.TextEncode")));
            this.txtServerUser.Visible = false;
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Location = new System.Drawing.Point(19, 82);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(71, 12);
            this.lblServerName.TabIndex = 38;
            this.lblServerName.Text = "服务器名称:";
            this.lblServerName.Visible = false;
            // 
            // lblServerPwd
            // 
            this.lblServerPwd.AutoSize = true;
            this.lblServerPwd.Location = new System.Drawing.Point(19, 142);
            this.lblServerPwd.Name = "lblServerPwd";
            this.lblServerPwd.Size = new System.Drawing.Size(71, 12);
            this.lblServerPwd.TabIndex = 40;
            this.lblServerPwd.Text = "服务器密码:";
            this.lblServerPwd.Visible = false;
            // 
            // tcSettings
            // 
            this.tcSettings.Controls.Add(this.tpServerSetting);
            this.tcSettings.Controls.Add(this.tpExportDemoClass);
            this.tcSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcSettings.Location = new System.Drawing.Point(3, 3);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size(390, 230);
            this.tcSettings.TabIndex = 80;
            this.tcSettings.SelectedIndexChanged += new System.EventHandler(this.tcSettings_SelectedIndexChanged);
            // 
            // tpServerSetting
            // 
            this.tpServerSetting.Controls.Add(this.txtServerPwd);
            this.tpServerSetting.Controls.Add(this.lblServerPwd);
            this.tpServerSetting.Controls.Add(this.lblServerName);
            this.tpServerSetting.Controls.Add(this.txtServerUser);
            this.tpServerSetting.Controls.Add(this.txtServerIP);
            this.tpServerSetting.Controls.Add(this.txtServerName);
            this.tpServerSetting.Controls.Add(this.lblServerIP);
            this.tpServerSetting.Controls.Add(this.lblServerPort);
            this.tpServerSetting.Controls.Add(this.lblServerUser);
            this.tpServerSetting.Controls.Add(this.txtServerPort);
            this.tpServerSetting.Location = new System.Drawing.Point(4, 22);
            this.tpServerSetting.Name = "tpServerSetting";
            this.tpServerSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tpServerSetting.Size = new System.Drawing.Size(382, 204);
            this.tpServerSetting.TabIndex = 0;
            this.tpServerSetting.Text = "服务器配置";
            this.tpServerSetting.UseVisualStyleBackColor = true;
            // 
            // tpExportDemoClass
            // 
            this.tpExportDemoClass.Controls.Add(this.dgvExportDemoClass);
            this.tpExportDemoClass.Location = new System.Drawing.Point(4, 22);
            this.tpExportDemoClass.Name = "tpExportDemoClass";
            this.tpExportDemoClass.Padding = new System.Windows.Forms.Padding(3);
            this.tpExportDemoClass.Size = new System.Drawing.Size(382, 204);
            this.tpExportDemoClass.TabIndex = 1;
            this.tpExportDemoClass.Text = "导出测试用例";
            this.tpExportDemoClass.UseVisualStyleBackColor = true;
            // 
            // dgvExportDemoClass
            // 
            this.dgvExportDemoClass.AllowUserToAddRows = false;
            this.dgvExportDemoClass.AllowUserToDeleteRows = false;
            this.dgvExportDemoClass.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvExportDemoClass.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvExportDemoClass.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExportDemoClass.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvColDataPackName,
            this.dgvColDataPackRemark,
            this.dgvColDataPackExportBtn});
            this.dgvExportDemoClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvExportDemoClass.Location = new System.Drawing.Point(3, 3);
            this.dgvExportDemoClass.Name = "dgvExportDemoClass";
            this.dgvExportDemoClass.RowTemplate.Height = 23;
            this.dgvExportDemoClass.Size = new System.Drawing.Size(376, 198);
            this.dgvExportDemoClass.TabIndex = 0;
            this.dgvExportDemoClass.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvExportDemoClass_CellContentClick);
            // 
            // panelCtrlBtn
            // 
            this.panelCtrlBtn.Controls.Add(this.btnCancel);
            this.panelCtrlBtn.Controls.Add(this.btnOk);
            this.panelCtrlBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCtrlBtn.Location = new System.Drawing.Point(3, 239);
            this.panelCtrlBtn.Name = "panelCtrlBtn";
            this.panelCtrlBtn.Size = new System.Drawing.Size(390, 39);
            this.panelCtrlBtn.TabIndex = 81;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(224, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(72, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tlpMainLayout
            // 
            this.tlpMainLayout.ColumnCount = 1;
            this.tlpMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainLayout.Controls.Add(this.tcSettings, 0, 0);
            this.tlpMainLayout.Controls.Add(this.panelCtrlBtn, 0, 1);
            this.tlpMainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainLayout.Location = new System.Drawing.Point(0, 0);
            this.tlpMainLayout.Name = "tlpMainLayout";
            this.tlpMainLayout.RowCount = 2;
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 84F));
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tlpMainLayout.Size = new System.Drawing.Size(396, 281);
            this.tlpMainLayout.TabIndex = 82;
            // 
            // dgvColDataPackName
            // 
            this.dgvColDataPackName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvColDataPackName.HeaderText = "数据包名";
            this.dgvColDataPackName.Name = "dgvColDataPackName";
            this.dgvColDataPackName.ReadOnly = true;
            this.dgvColDataPackName.Width = 78;
            // 
            // dgvColDataPackRemark
            // 
            this.dgvColDataPackRemark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvColDataPackRemark.HeaderText = "数据包备注";
            this.dgvColDataPackRemark.Name = "dgvColDataPackRemark";
            this.dgvColDataPackRemark.ReadOnly = true;
            // 
            // dgvColDataPackExportBtn
            // 
            this.dgvColDataPackExportBtn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvColDataPackExportBtn.HeaderText = "        ";
            this.dgvColDataPackExportBtn.Name = "dgvColDataPackExportBtn";
            this.dgvColDataPackExportBtn.Width = 53;
            // 
            // ReportApiCallSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(396, 281);
            this.Controls.Add(this.tlpMainLayout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportApiCallSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Api调用设置";
            this.Load += new System.EventHandler(this.ReportApiCallSettings_Load);
            this.tcSettings.ResumeLayout(false);
            this.tpServerSetting.ResumeLayout(false);
            this.tpServerSetting.PerformLayout();
            this.tpExportDemoClass.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExportDemoClass)).EndInit();
            this.panelCtrlBtn.ResumeLayout(false);
            this.tlpMainLayout.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        private System.Windows.Forms.Label lblServerPort;
        private CommonCtrl.LimitTextBox txtServerPwd;
        private CommonCtrl.LimitTextBox txtServerPort;
        private System.Windows.Forms.Label lblServerUser;
        private System.Windows.Forms.Label lblServerIP;
        private CommonCtrl.LimitTextBox txtServerName;
        private CommonCtrl.LimitTextBox txtServerIP;
        private CommonCtrl.LimitTextBox txtServerUser;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.Label lblServerPwd;
        private System.Windows.Forms.TabControl tcSettings;
        private System.Windows.Forms.TabPage tpServerSetting;
        private System.Windows.Forms.Panel panelCtrlBtn;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TableLayoutPanel tlpMainLayout;
        private System.Windows.Forms.TabPage tpExportDemoClass;
        private System.Windows.Forms.DataGridView dgvExportDemoClass;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColDataPackName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColDataPackRemark;
        private System.Windows.Forms.DataGridViewButtonColumn dgvColDataPackExportBtn;
	}
}
