namespace DravoTor
{
    partial class RecordUnit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordUnit));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCnnel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.dataGridViewRecordCnd = new CommonCtrl.DataGridViewNF();
            this.colTime = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colVolt = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colCurr = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecordCnd)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCnnel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.dataGridViewRecordCnd);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(327, 183);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // btnCnnel
            // 
            this.btnCnnel.Location = new System.Drawing.Point(175, 144);
            this.btnCnnel.Name = "btnCnnel";
            this.btnCnnel.Size = new System.Drawing.Size(75, 23);
            this.btnCnnel.TabIndex = 5;
            this.btnCnnel.Text = "取消";
            this.btnCnnel.UseVisualStyleBackColor = true;
            this.btnCnnel.Click += new System.EventHandler(this.btnCnnel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(65, 144);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dataGridViewRecordCnd
            // 
            this.dataGridViewRecordCnd.AllowUserToAddRows = false;
            this.dataGridViewRecordCnd.AllowUserToResizeRows = false;
            this.dataGridViewRecordCnd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRecordCnd.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewRecordCnd.bIntervalColor = false;
            this.dataGridViewRecordCnd.bNeedDisableGray = false;
            this.dataGridViewRecordCnd.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRecordCnd.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridViewRecordCnd.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRecordCnd.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewRecordCnd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRecordCnd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTime,
            this.colVolt,
            this.colCurr,
            this.colFill});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRecordCnd.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewRecordCnd.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewRecordCnd.EnableCellValueChanged = true;
            this.dataGridViewRecordCnd.EnableHeadersVisualStyles = false;
            this.dataGridViewRecordCnd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewRecordCnd.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewRecordCnd.Location = new System.Drawing.Point(8, 8);
            this.dataGridViewRecordCnd.Name = "dataGridViewRecordCnd";
            this.dataGridViewRecordCnd.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRecordCnd.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewRecordCnd.RowHeadersVisible = false;
            this.dataGridViewRecordCnd.RowTemplate.Height = 23;
            this.dataGridViewRecordCnd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewRecordCnd.Size = new System.Drawing.Size(311, 114);
            this.dataGridViewRecordCnd.TabIndex = 1;
            this.dataGridViewRecordCnd.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewRecordCnd_DataError);
            // 
            // colTime
            // 
            this.colTime.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.colTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colTime.HeaderText = "时间";
            this.colTime.Name = "colTime";
            this.colTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colVolt
            // 
            this.colVolt.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.colVolt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colVolt.HeaderText = "电压";
            this.colVolt.Name = "colVolt";
            this.colVolt.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colCurr
            // 
            this.colCurr.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.colCurr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colCurr.HeaderText = "电流";
            this.colCurr.Name = "colCurr";
            this.colCurr.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RecordUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(327, 183);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecordUnit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "记录条件单位";
            this.Load += new System.EventHandler(this.RecordUnit_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecordCnd)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private CommonCtrl.DataGridViewNF dataGridViewRecordCnd;
        private System.Windows.Forms.Button btnCnnel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridViewComboBoxColumn colTime;
        private System.Windows.Forms.DataGridViewComboBoxColumn colVolt;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCurr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
    }
}
