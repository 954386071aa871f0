namespace DravoTor.WndForm
{
    partial class ReportApiDebugWnd
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportApiDebugWnd));
            this.tlpMainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.gbServerConfig = new System.Windows.Forms.GroupBox();
            this.lblServerIP = new System.Windows.Forms.Label();
            this.lblServerPort = new System.Windows.Forms.Label();
            this.tcSendData = new System.Windows.Forms.TabControl();
            this.tpSendApiData = new System.Windows.Forms.TabPage();
            this.dgvApiDataPackView = new System.Windows.Forms.DataGridView();
            this.tpSendJsonData = new System.Windows.Forms.TabPage();
            this.rtbSendJsonData = new System.Windows.Forms.RichTextBox();
            this.tcReceiveData = new System.Windows.Forms.TabControl();
            this.tpReceiveData = new System.Windows.Forms.TabPage();
            this.rtbReceiveData = new System.Windows.Forms.RichTextBox();
            this.plCtrlPanel = new System.Windows.Forms.Panel();
            this.cbApiDataPackType = new System.Windows.Forms.ComboBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.cbSimApiCallType = new System.Windows.Forms.ComboBox();
            this.lbSimApiCallType = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtServerIP = new CommonCtrl.LimitTextBox();
            this.txtServerPort = new CommonCtrl.LimitTextBox();
            this.dgvColFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColFieldType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColFieldRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColFieldVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlpMainLayout.SuspendLayout();
            this.gbServerConfig.SuspendLayout();
            this.tcSendData.SuspendLayout();
            this.tpSendApiData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvApiDataPackView)).BeginInit();
            this.tpSendJsonData.SuspendLayout();
            this.tcReceiveData.SuspendLayout();
            this.tpReceiveData.SuspendLayout();
            this.plCtrlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMainLayout
            // 
            this.tlpMainLayout.ColumnCount = 2;
            this.tlpMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpMainLayout.Controls.Add(this.gbServerConfig, 0, 2);
            this.tlpMainLayout.Controls.Add(this.tcSendData, 0, 0);
            this.tlpMainLayout.Controls.Add(this.tcReceiveData, 0, 1);
            this.tlpMainLayout.Controls.Add(this.plCtrlPanel, 1, 0);
            this.tlpMainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainLayout.Location = new System.Drawing.Point(0, 0);
            this.tlpMainLayout.Name = "tlpMainLayout";
            this.tlpMainLayout.RowCount = 3;
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpMainLayout.Size = new System.Drawing.Size(800, 450);
            this.tlpMainLayout.TabIndex = 0;
            // 
            // gbServerConfig
            // 
            this.gbServerConfig.Controls.Add(this.txtServerIP);
            this.gbServerConfig.Controls.Add(this.lblServerIP);
            this.gbServerConfig.Controls.Add(this.lblServerPort);
            this.gbServerConfig.Controls.Add(this.txtServerPort);
            this.gbServerConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbServerConfig.Location = new System.Drawing.Point(3, 363);
            this.gbServerConfig.Name = "gbServerConfig";
            this.gbServerConfig.Size = new System.Drawing.Size(634, 84);
            this.gbServerConfig.TabIndex = 0;
            this.gbServerConfig.TabStop = false;
            this.gbServerConfig.Text = "服务器配置";
            // 
            // lblServerIP
            // 
            this.lblServerIP.AutoSize = true;
            this.lblServerIP.Location = new System.Drawing.Point(9, 26);
            this.lblServerIP.Name = "lblServerIP";
            this.lblServerIP.Size = new System.Drawing.Size(59, 12);
            this.lblServerIP.TabIndex = 51;
            this.lblServerIP.Text = "服务器IP:";
            // 
            // lblServerPort
            // 
            this.lblServerPort.AutoSize = true;
            this.lblServerPort.Location = new System.Drawing.Point(9, 55);
            this.lblServerPort.Name = "lblServerPort";
            this.lblServerPort.Size = new System.Drawing.Size(83, 12);
            this.lblServerPort.TabIndex = 52;
            this.lblServerPort.Text = "服务器端口号:";
            // 
            // tcSendData
            // 
            this.tcSendData.Controls.Add(this.tpSendApiData);
            this.tcSendData.Controls.Add(this.tpSendJsonData);
            this.tcSendData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcSendData.Location = new System.Drawing.Point(3, 3);
            this.tcSendData.Name = "tcSendData";
            this.tcSendData.SelectedIndex = 0;
            this.tcSendData.Size = new System.Drawing.Size(634, 174);
            this.tcSendData.TabIndex = 1;
            // 
            // tpSendApiData
            // 
            this.tpSendApiData.Controls.Add(this.dgvApiDataPackView);
            this.tpSendApiData.Location = new System.Drawing.Point(4, 22);
            this.tpSendApiData.Name = "tpSendApiData";
            this.tpSendApiData.Padding = new System.Windows.Forms.Padding(3);
            this.tpSendApiData.Size = new System.Drawing.Size(626, 148);
            this.tpSendApiData.TabIndex = 0;
            this.tpSendApiData.Text = "发送API数据";
            this.tpSendApiData.UseVisualStyleBackColor = true;
            // 
            // dgvApiDataPackView
            // 
            this.dgvApiDataPackView.AllowUserToAddRows = false;
            this.dgvApiDataPackView.AllowUserToDeleteRows = false;
            this.dgvApiDataPackView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvApiDataPackView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvApiDataPackView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvColFieldName,
            this.dgvColFieldType,
            this.dgvColFieldRemark,
            this.dgvColFieldVal});
            this.dgvApiDataPackView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvApiDataPackView.Location = new System.Drawing.Point(3, 3);
            this.dgvApiDataPackView.Name = "dgvApiDataPackView";
            this.dgvApiDataPackView.RowTemplate.Height = 23;
            this.dgvApiDataPackView.Size = new System.Drawing.Size(620, 142);
            this.dgvApiDataPackView.TabIndex = 0;
            // 
            // tpSendJsonData
            // 
            this.tpSendJsonData.Controls.Add(this.rtbSendJsonData);
            this.tpSendJsonData.Location = new System.Drawing.Point(4, 22);
            this.tpSendJsonData.Name = "tpSendJsonData";
            this.tpSendJsonData.Padding = new System.Windows.Forms.Padding(3);
            this.tpSendJsonData.Size = new System.Drawing.Size(626, 148);
            this.tpSendJsonData.TabIndex = 1;
            this.tpSendJsonData.Text = "发送Json数据";
            this.tpSendJsonData.UseVisualStyleBackColor = true;
            // 
            // rtbSendJsonData
            // 
            this.rtbSendJsonData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbSendJsonData.Location = new System.Drawing.Point(3, 3);
            this.rtbSendJsonData.Name = "rtbSendJsonData";
            this.rtbSendJsonData.Size = new System.Drawing.Size(620, 142);
            this.rtbSendJsonData.TabIndex = 0;
            this.rtbSendJsonData.Text = "";
            // 
            // tcReceiveData
            // 
            this.tcReceiveData.Controls.Add(this.tpReceiveData);
            this.tcReceiveData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcReceiveData.Location = new System.Drawing.Point(3, 183);
            this.tcReceiveData.Name = "tcReceiveData";
            this.tcReceiveData.SelectedIndex = 0;
            this.tcReceiveData.Size = new System.Drawing.Size(634, 174);
            this.tcReceiveData.TabIndex = 2;
            // 
            // tpReceiveData
            // 
            this.tpReceiveData.Controls.Add(this.rtbReceiveData);
            this.tpReceiveData.Location = new System.Drawing.Point(4, 22);
            this.tpReceiveData.Name = "tpReceiveData";
            this.tpReceiveData.Padding = new System.Windows.Forms.Padding(3);
            this.tpReceiveData.Size = new System.Drawing.Size(626, 148);
            this.tpReceiveData.TabIndex = 1;
            this.tpReceiveData.Text = "接收数据";
            this.tpReceiveData.UseVisualStyleBackColor = true;
            // 
            // rtbReceiveData
            // 
            this.rtbReceiveData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbReceiveData.Location = new System.Drawing.Point(3, 3);
            this.rtbReceiveData.Name = "rtbReceiveData";
            this.rtbReceiveData.ReadOnly = true;
            this.rtbReceiveData.Size = new System.Drawing.Size(620, 142);
            this.rtbReceiveData.TabIndex = 0;
            this.rtbReceiveData.Text = "";
            // 
            // plCtrlPanel
            // 
            this.plCtrlPanel.Controls.Add(this.cbApiDataPackType);
            this.plCtrlPanel.Controls.Add(this.btnSend);
            this.plCtrlPanel.Controls.Add(this.cbSimApiCallType);
            this.plCtrlPanel.Controls.Add(this.lbSimApiCallType);
            this.plCtrlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plCtrlPanel.Location = new System.Drawing.Point(643, 3);
            this.plCtrlPanel.Name = "plCtrlPanel";
            this.tlpMainLayout.SetRowSpan(this.plCtrlPanel, 3);
            this.plCtrlPanel.Size = new System.Drawing.Size(154, 444);
            this.plCtrlPanel.TabIndex = 3;
            // 
            // cbApiDataPackType
            // 
            this.cbApiDataPackType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbApiDataPackType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbApiDataPackType.FormattingEnabled = true;
            this.cbApiDataPackType.Location = new System.Drawing.Point(10, 63);
            this.cbApiDataPackType.Name = "cbApiDataPackType";
            this.cbApiDataPackType.Size = new System.Drawing.Size(121, 20);
            this.cbApiDataPackType.TabIndex = 0;
            this.cbApiDataPackType.Visible = false;
            this.cbApiDataPackType.SelectedIndexChanged += new System.EventHandler(this.cbApiDataPackType_SelectedIndexChanged);
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSend.Location = new System.Drawing.Point(10, 359);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 75);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "发送";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // cbSimApiCallType
            // 
            this.cbSimApiCallType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSimApiCallType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSimApiCallType.FormattingEnabled = true;
            this.cbSimApiCallType.Location = new System.Drawing.Point(10, 37);
            this.cbSimApiCallType.Name = "cbSimApiCallType";
            this.cbSimApiCallType.Size = new System.Drawing.Size(121, 20);
            this.cbSimApiCallType.TabIndex = 1;
            this.cbSimApiCallType.SelectedIndexChanged += new System.EventHandler(this.cbSimApiCallType_SelectedIndexChanged);
            // 
            // lbSimApiCallType
            // 
            this.lbSimApiCallType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSimApiCallType.AutoSize = true;
            this.lbSimApiCallType.Location = new System.Drawing.Point(10, 22);
            this.lbSimApiCallType.Name = "lbSimApiCallType";
            this.lbSimApiCallType.Size = new System.Drawing.Size(77, 12);
            this.lbSimApiCallType.TabIndex = 0;
            this.lbSimApiCallType.Text = "模拟调用方式";
            this.lbSimApiCallType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.HeaderText = "字段名";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 66;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn2.HeaderText = "字段类型";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 78;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.HeaderText = "字段值";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.HeaderText = "字段值";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // txtServerIP
            // 
            this.txtServerIP.BackColor = System.Drawing.SystemColors.Window;
            this.txtServerIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServerIP.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtServerIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtServerIP.Location = new System.Drawing.Point(150, 21);
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Size = new System.Drawing.Size(206, 23);
            this.txtServerIP.TabIndex = 49;
            this.txtServerIP.Text = "127.0.0.1";
            this.txtServerIP.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtServerIP.TextEncode")));
            this.txtServerIP.TextInputType = CommonCtrl.LimitTextBox.InputType.IPAddress;
            // 
            // txtServerPort
            // 
            this.txtServerPort.BackColor = System.Drawing.SystemColors.Window;
            this.txtServerPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServerPort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtServerPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtServerPort.Location = new System.Drawing.Point(150, 50);
            this.txtServerPort.MaxLength = 5;
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.Size = new System.Drawing.Size(206, 23);
            this.txtServerPort.TabIndex = 50;
            this.txtServerPort.Text = "9002";
            this.txtServerPort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtServerPort.TextEncode")));
            this.txtServerPort.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // dgvColFieldName
            // 
            this.dgvColFieldName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvColFieldName.HeaderText = "字段名";
            this.dgvColFieldName.Name = "dgvColFieldName";
            this.dgvColFieldName.ReadOnly = true;
            this.dgvColFieldName.Width = 66;
            // 
            // dgvColFieldType
            // 
            this.dgvColFieldType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvColFieldType.HeaderText = "字段类型";
            this.dgvColFieldType.Name = "dgvColFieldType";
            this.dgvColFieldType.ReadOnly = true;
            this.dgvColFieldType.Width = 78;
            // 
            // dgvColFieldRemark
            // 
            this.dgvColFieldRemark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvColFieldRemark.HeaderText = "字段备注";
            this.dgvColFieldRemark.Name = "dgvColFieldRemark";
            this.dgvColFieldRemark.ReadOnly = true;
            this.dgvColFieldRemark.Width = 78;
            // 
            // dgvColFieldVal
            // 
            this.dgvColFieldVal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvColFieldVal.HeaderText = "字段值";
            this.dgvColFieldVal.Name = "dgvColFieldVal";
            // 
            // ReportApiDebugWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tlpMainLayout);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportApiDebugWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DBWB模拟Api调用调试器";
            this.Load += new System.EventHandler(this.ReportApiDebugWnd_Load);
            this.tlpMainLayout.ResumeLayout(false);
            this.gbServerConfig.ResumeLayout(false);
            this.gbServerConfig.PerformLayout();
            this.tcSendData.ResumeLayout(false);
            this.tpSendApiData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvApiDataPackView)).EndInit();
            this.tpSendJsonData.ResumeLayout(false);
            this.tcReceiveData.ResumeLayout(false);
            this.tpReceiveData.ResumeLayout(false);
            this.plCtrlPanel.ResumeLayout(false);
            this.plCtrlPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tlpMainLayout;
        private System.Windows.Forms.GroupBox gbServerConfig;
        private CommonCtrl.LimitTextBox txtServerIP;
        private System.Windows.Forms.Label lblServerIP;
        private System.Windows.Forms.Label lblServerPort;
        private CommonCtrl.LimitTextBox txtServerPort;
        private System.Windows.Forms.TabControl tcSendData;
        private System.Windows.Forms.TabPage tpSendApiData;
        private System.Windows.Forms.TabPage tpSendJsonData;
        private System.Windows.Forms.TabControl tcReceiveData;
        private System.Windows.Forms.TabPage tpReceiveData;
        private System.Windows.Forms.Panel plCtrlPanel;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.ComboBox cbSimApiCallType;
        private System.Windows.Forms.Label lbSimApiCallType;
        private System.Windows.Forms.RichTextBox rtbSendJsonData;
        private System.Windows.Forms.RichTextBox rtbReceiveData;
        private System.Windows.Forms.DataGridView dgvApiDataPackView;
        private System.Windows.Forms.ComboBox cbApiDataPackType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColFieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColFieldType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColFieldRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColFieldVal;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    }
}
