using CommonCtrl;

namespace DravoTor
{
    partial class StepNameType
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepNameType));
            this.btnCnnel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpUploadStepNameMode = new CommonCtrl.GroupBoxExBorder();
            this.radioButtonStepEngName = new System.Windows.Forms.RadioButton();
            this.radioButtonStepFullName = new System.Windows.Forms.RadioButton();
            this.colStepType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadStepName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewStepTypeSet = new CommonCtrl.DataGridViewNF();
            this.panel1.SuspendLayout();
            this.grpUploadStepNameMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepTypeSet)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCnnel
            // 
            this.btnCnnel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCnnel.Location = new System.Drawing.Point(226, 571);
            this.btnCnnel.Name = "btnCnnel";
            this.btnCnnel.Size = new System.Drawing.Size(75, 35);
            this.btnCnnel.TabIndex = 9;
            this.btnCnnel.Text = "取消";
            this.btnCnnel.UseVisualStyleBackColor = true;
            this.btnCnnel.Click += new System.EventHandler(this.btnCnnel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(52, 571);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 35);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.grpUploadStepNameMode);
            this.panel1.Controls.Add(this.dataGridViewStepTypeSet);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(345, 552);
            this.panel1.TabIndex = 10;
            // 
            // grpUploadStepNameMode
            // 
            this.grpUploadStepNameMode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpUploadStepNameMode.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpUploadStepNameMode.Controls.Add(this.radioButtonStepEngName);
            this.grpUploadStepNameMode.Controls.Add(this.radioButtonStepFullName);
            this.grpUploadStepNameMode.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpUploadStepNameMode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpUploadStepNameMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpUploadStepNameMode.Location = new System.Drawing.Point(14, 3);
            this.grpUploadStepNameMode.Name = "grpUploadStepNameMode";
            this.grpUploadStepNameMode.Size = new System.Drawing.Size(317, 47);
            this.grpUploadStepNameMode.TabIndex = 127;
            this.grpUploadStepNameMode.TabStop = false;
            this.grpUploadStepNameMode.Text = "上传工步名称形式";
            // 
            // radioButtonStepEngName
            // 
            this.radioButtonStepEngName.AutoSize = true;
            this.radioButtonStepEngName.Checked = true;
            this.radioButtonStepEngName.Location = new System.Drawing.Point(169, 22);
            this.radioButtonStepEngName.Name = "radioButtonStepEngName";
            this.radioButtonStepEngName.Size = new System.Drawing.Size(74, 21);
            this.radioButtonStepEngName.TabIndex = 5;
            this.radioButtonStepEngName.TabStop = true;
            this.radioButtonStepEngName.Text = "工步简称";
            this.radioButtonStepEngName.UseVisualStyleBackColor = true;
            this.radioButtonStepEngName.CheckedChanged += new System.EventHandler(this.radioButtonStepEngName_CheckedChanged);
            // 
            // radioButtonStepFullName
            // 
            this.radioButtonStepFullName.AutoSize = true;
            this.radioButtonStepFullName.Location = new System.Drawing.Point(25, 22);
            this.radioButtonStepFullName.Name = "radioButtonStepFullName";
            this.radioButtonStepFullName.Size = new System.Drawing.Size(74, 21);
            this.radioButtonStepFullName.TabIndex = 4;
            this.radioButtonStepFullName.Text = "工步全称";
            this.radioButtonStepFullName.UseVisualStyleBackColor = true;
            this.radioButtonStepFullName.CheckedChanged += new System.EventHandler(this.radioButtonStepFullName_CheckedChanged);
            // 
            // colStepType
            // 
            this.colStepType.HeaderText = "工步类型";
            this.colStepType.Name = "colStepType";
            this.colStepType.ReadOnly = true;
            this.colStepType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepType.Width = 150;
            // 
            // colUploadStepName
            // 
            this.colUploadStepName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colUploadStepName.HeaderText = "上传名称";
            this.colUploadStepName.Name = "colUploadStepName";
            this.colUploadStepName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewStepTypeSet
            // 
            this.dataGridViewStepTypeSet.AllowUserToAddRows = false;
            this.dataGridViewStepTypeSet.AllowUserToResizeRows = false;
            this.dataGridViewStepTypeSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewStepTypeSet.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewStepTypeSet.bIntervalColor = false;
            this.dataGridViewStepTypeSet.bNeedDisableGray = false;
            this.dataGridViewStepTypeSet.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepTypeSet.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridViewStepTypeSet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepTypeSet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewStepTypeSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStepTypeSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepType,
            this.colUploadStepName});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStepTypeSet.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewStepTypeSet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewStepTypeSet.EnableCellValueChanged = true;
            this.dataGridViewStepTypeSet.EnableHeadersVisualStyles = false;
            this.dataGridViewStepTypeSet.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewStepTypeSet.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewStepTypeSet.Location = new System.Drawing.Point(14, 56);
            this.dataGridViewStepTypeSet.MultiSelect = false;
            this.dataGridViewStepTypeSet.Name = "dataGridViewStepTypeSet";
            this.dataGridViewStepTypeSet.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepTypeSet.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewStepTypeSet.RowHeadersVisible = false;
            this.dataGridViewStepTypeSet.RowTemplate.Height = 23;
            this.dataGridViewStepTypeSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewStepTypeSet.Size = new System.Drawing.Size(317, 482);
            this.dataGridViewStepTypeSet.TabIndex = 2;
            this.dataGridViewStepTypeSet.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewStepTypeSet_CellValueNeeded);
            // 
            // StepNameType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(369, 611);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCnnel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StepNameType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "工步名称设置";
            this.Load += new System.EventHandler(this.StepNameType_Load);
            this.panel1.ResumeLayout(false);
            this.grpUploadStepNameMode.ResumeLayout(false);
            this.grpUploadStepNameMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepTypeSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DataGridViewNF dataGridViewStepTypeSet;
        private System.Windows.Forms.Button btnCnnel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel1;
        private GroupBoxExBorder grpUploadStepNameMode;
        private System.Windows.Forms.RadioButton radioButtonStepEngName;
        private System.Windows.Forms.RadioButton radioButtonStepFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUploadStepName;
    }
}
