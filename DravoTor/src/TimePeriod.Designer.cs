namespace DravoTor
{
    partial class TimePeriod
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimePeriod));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAddRow = new System.Windows.Forms.Button();
            this.panelMainFormLayout = new System.Windows.Forms.Panel();
            this.tlpTimePeriodLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dateFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dateTo = new System.Windows.Forms.DateTimePicker();
            this.btnDelRow = new System.Windows.Forms.Button();
            this.panelMainFormLayout.SuspendLayout();
            this.tlpTimePeriodLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(218, 165);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCnnel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(128, 165);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAddRow
            // 
            this.btnAddRow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddRow.Location = new System.Drawing.Point(38, 165);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(64, 24);
            this.btnAddRow.TabIndex = 7;
            this.btnAddRow.Text = "添加";
            this.btnAddRow.UseVisualStyleBackColor = true;
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // panelMainFormLayout
            // 
            this.panelMainFormLayout.Controls.Add(this.tlpTimePeriodLayout);
            this.panelMainFormLayout.Controls.Add(this.btnOK);
            this.panelMainFormLayout.Controls.Add(this.btnAddRow);
            this.panelMainFormLayout.Controls.Add(this.btnCancel);
            this.panelMainFormLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainFormLayout.Location = new System.Drawing.Point(0, 0);
            this.panelMainFormLayout.Name = "panelMainFormLayout";
            this.panelMainFormLayout.Size = new System.Drawing.Size(344, 201);
            this.panelMainFormLayout.TabIndex = 8;
            // 
            // tlpTimePeriodLayout
            // 
            this.tlpTimePeriodLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTimePeriodLayout.ColumnCount = 5;
            this.tlpTimePeriodLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTimePeriodLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTimePeriodLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTimePeriodLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTimePeriodLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTimePeriodLayout.Controls.Add(this.lblFrom, 0, 0);
            this.tlpTimePeriodLayout.Controls.Add(this.dateFrom, 1, 0);
            this.tlpTimePeriodLayout.Controls.Add(this.lblTo, 2, 0);
            this.tlpTimePeriodLayout.Controls.Add(this.dateTo, 3, 0);
            this.tlpTimePeriodLayout.Controls.Add(this.btnDelRow, 4, 0);
            this.tlpTimePeriodLayout.Location = new System.Drawing.Point(12, 12);
            this.tlpTimePeriodLayout.Name = "tlpTimePeriodLayout";
            this.tlpTimePeriodLayout.RowCount = 2;
            this.tlpTimePeriodLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTimePeriodLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTimePeriodLayout.Size = new System.Drawing.Size(320, 147);
            this.tlpTimePeriodLayout.TabIndex = 88;
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFrom.Location = new System.Drawing.Point(3, 0);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(30, 30);
            this.lblFrom.TabIndex = 86;
            this.lblFrom.Text = "从";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateFrom
            // 
            this.dateFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateFrom.Location = new System.Drawing.Point(39, 3);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.ShowUpDown = true;
            this.dateFrom.Size = new System.Drawing.Size(86, 21);
            this.dateFrom.TabIndex = 84;
            // 
            // lblTo
            // 
            this.lblTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTo.Location = new System.Drawing.Point(131, 0);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(30, 30);
            this.lblTo.TabIndex = 87;
            this.lblTo.Text = "至";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTo
            // 
            this.dateTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTo.Location = new System.Drawing.Point(167, 3);
            this.dateTo.Name = "dateTo";
            this.dateTo.ShowUpDown = true;
            this.dateTo.Size = new System.Drawing.Size(86, 21);
            this.dateTo.TabIndex = 85;
            // 
            // btnDelRow
            // 
            this.btnDelRow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelRow.Location = new System.Drawing.Point(259, 3);
            this.btnDelRow.Name = "btnDelRow";
            this.btnDelRow.Size = new System.Drawing.Size(24, 24);
            this.btnDelRow.TabIndex = 88;
            this.btnDelRow.Tag = 0;
            this.btnDelRow.Text = "-";
            this.btnDelRow.UseVisualStyleBackColor = true;
            this.btnDelRow.Click += new System.EventHandler(this.btnDelRow_Click);
            // 
            // TimePeriod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(344, 201);
            this.Controls.Add(this.panelMainFormLayout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimePeriod";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "时间段";
            this.Load += new System.EventHandler(this.TimePeriod_Load);
            this.panelMainFormLayout.ResumeLayout(false);
            this.tlpTimePeriodLayout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAddRow;
        private System.Windows.Forms.Panel panelMainFormLayout;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dateTo;
        private System.Windows.Forms.DateTimePicker dateFrom;
        private System.Windows.Forms.TableLayoutPanel tlpTimePeriodLayout;
        private System.Windows.Forms.Button btnDelRow;
    }
}
