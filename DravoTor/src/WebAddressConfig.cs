/*
 * Edits an upload target that the caller passes in and reads back through the public fields
 * strUrl, strMethod and bWebServer. On Load, SetConfig spreads these fields over the address,
 * method and xml-path boxes and the WebServer checkbox. On OK, Applay validates the boxes, and
 * only if it passes does GetConfig copy them back to the fields and set DialogResult to OK. The
 * checkbox decides which boxes are editable and which ones are required.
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

    public class WebAddressConfig : Form
    {
        private OpenFileDialog _fileDialog;
        /// <summary>
        /// These fields are set by the caller before the dialog is shown and are overwritten by
        /// GetConfig only after a valid OK.
        /// </summary>
        public string strUrl = string.Empty;
        public string strMethod = string.Empty;
        public bool bWebServer;
        private IContainer components;
        private LimitTextBox txtAddress;
        private Label lblAddress;
        private LimitTextBox txtInterface;
        private Label lblInterface;
        private CheckBox ckWebServer;
        private LimitTextBox txtXmlPath;
        private Label lblXml;
        private Button btnPath;
        private Button btnOK;
        private Button btnChannel;

        public WebAddressConfig()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so the localized strings replace the designer's
            // literal captions.
            this.RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.lblAddress.Text = Resource.Address;
            this.lblInterface.Text = Resource.funcName;
            this.ckWebServer.Text = Resource.WebServerType;
            this.lblXml.Text = Resource.xmlFileAddress;
            this.btnOK.Text = Resource.ok;
            this.btnChannel.Text = Resource.cancel;
            this.Text = Resource.uploadConfig;
        }

        private void WebAddressConfig_Load(object sender, EventArgs e)
        {
            this.SetConfig();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If Applay rejects the input, the dialog stays open with the fields unchanged.
            if (this.Applay())
            {
                this.GetConfig();
                base.DialogResult = DialogResult.OK;
            }
        }

        private void btnChannel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            this._fileDialog = new OpenFileDialog();
            this._fileDialog.Filter = "xml|*.xml";
            // CheckFileExists is false, so a path to a file that does not yet exist is accepted.
            this._fileDialog.CheckFileExists = false;
            this._fileDialog.FileOk += new CancelEventHandler(this.ExportDFDResult);
            this._fileDialog.ShowDialog();
        }

        private void ExportDFDResult(object sender, CancelEventArgs e)
        {
            // FileOk is raised only when a file is accepted, so cancelling the picker leaves
            // txtXmlPath unchanged.
            this.txtXmlPath.Text = this._fileDialog.FileName;
        }

        /// <summary>
        /// Any exception, such as a null strUrl reaching IndexOf, is logged and leaves the boxes as
        /// the designer set them.
        /// </summary>
        private void SetConfig()
        {
            try
            {
                string str = "?wsdl";
                int index = this.strUrl.IndexOf(str);
                if (this.bWebServer)
                {
                    // In WebServer mode, a value containing "?wsdl" is taken as the address; any
                    // other value is taken as the xml file path.
                    if (index != -1)
                    {
                        this.txtAddress.Text = this.strUrl;
                    }
                    else
                    {
                        this.txtXmlPath.Text = this.strUrl;
                    }
                    this.txtInterface.Text = this.strMethod;
                    this.ckWebServer.Checked = true;
                    this.EnableWebServer(true);
                }
                else if (index != -1)
                {
                    // Splits the value just after the marker. For example, "A?wsdlB" gives the
                    // address "A?wsdl" and the method "B", and the checkbox is turned on even
                    // though bWebServer was false.
                    this.txtAddress.Text = this.strUrl.Substring(0, index + str.Length);
                    this.txtInterface.Text = this.strUrl.Substring(index + str.Length);
                    this.ckWebServer.Checked = true;
                    // Setting Checked raises CheckedChanged only when the value actually changes,
                    // so EnableWebServer is also called explicitly to cover the case where it does
                    // not.
                    this.EnableWebServer(true);
                }
                else
                {
                    this.txtAddress.Text = this.strUrl;
                    this.ckWebServer.Checked = false;
                    this.EnableWebServer(false);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void GetConfig()
        {
            // In plain mode only the address is returned, and strMethod keeps whatever value it
            // had before.
            this.strUrl = this.txtAddress.Text;
            this.bWebServer = this.ckWebServer.Checked;
            if (this.ckWebServer.Checked)
            {
                if (!string.IsNullOrWhiteSpace(this.txtAddress.Text))
                {
                    this.strUrl = this.txtAddress.Text;
                }
                if (!string.IsNullOrWhiteSpace(this.txtXmlPath.Text))
                {
                    // Checked after the address, so a non-blank xml path replaces the address in
                    // strUrl.
                    this.strUrl = this.txtXmlPath.Text;
                }
                this.strMethod = this.txtInterface.Text;
            }
        }

        /// <summary>
        /// In WebServer mode a method name is required, plus either an address or an xml path. In
        /// plain mode the address is required.
        /// </summary>
        private bool Applay()
        {
            if (this.ckWebServer.Checked)
            {
                if (string.IsNullOrWhiteSpace(this.txtInterface.Text))
                {
                    MessageBox.Show(Resource.funcNameEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(this.txtAddress.Text) && string.IsNullOrWhiteSpace(this.txtXmlPath.Text))
                {
                    MessageBox.Show(Resource.interfaceAddrEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            else if (string.IsNullOrWhiteSpace(this.txtAddress.Text))
            {
                MessageBox.Show(Resource.interfaceAddrEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        private void ckWebServer_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableWebServer(this.ckWebServer.Checked);
        }

        /// <summary>
        /// txtAddress is never disabled, because both modes use it.
        /// </summary>
        private void EnableWebServer(bool bEnble)
        {
            this.txtInterface.Enabled = bEnble;
            this.txtXmlPath.Enabled = bEnble;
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
        /// Designer layout. The text boxes load their TextEncode from the form's resources, and
        /// txtInterface and txtXmlPath stay enabled until SetConfig calls EnableWebServer.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WebAddressConfig));
            this.txtAddress = new LimitTextBox();
            this.lblAddress = new Label();
            this.txtInterface = new LimitTextBox();
            this.lblInterface = new Label();
            this.ckWebServer = new CheckBox();
            this.txtXmlPath = new LimitTextBox();
            this.lblXml = new Label();
            this.btnPath = new Button();
            this.btnOK = new Button();
            this.btnChannel = new Button();
            base.SuspendLayout();
            this.txtAddress.BackColor = Color.FromArgb(0xfe, 240, 0x9e);
            this.txtAddress.BorderStyle = BorderStyle.FixedSingle;
            this.txtAddress.Font = new Font("微软雅黑", 9f);
            this.txtAddress.ForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            this.txtAddress.Location = new Point(0x5d, 0x11);
            this.txtAddress.Margin = new Padding(2);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(0x138, 0x17);
            this.txtAddress.TabIndex = 1;
            this.txtAddress.TextEncode = (Encoding) resources.GetObject("txtAddress.TextEncode");
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new Point(0x10, 0x12);
            this.lblAddress.Margin = new Padding(2, 0, 2, 0);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new Size(0x1d, 12);
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = "地址";
            this.txtInterface.BackColor = Color.FromArgb(0xfe, 240, 0x9e);
            this.txtInterface.BorderStyle = BorderStyle.FixedSingle;
            this.txtInterface.Font = new Font("微软雅黑", 9f);
            this.txtInterface.ForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            this.txtInterface.Location = new Point(0x5d, 0x55);
            this.txtInterface.Margin = new Padding(2);
            this.txtInterface.Name = "txtInterface";
            this.txtInterface.Size = new Size(0x138, 0x17);
            this.txtInterface.TabIndex = 6;
            this.txtInterface.TextEncode = (Encoding) resources.GetObject("txtInterface.TextEncode");
            this.lblInterface.AutoSize = true;
            this.lblInterface.Location = new Point(0x10, 0x56);
            this.lblInterface.Margin = new Padding(2, 0, 2, 0);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Size = new Size(0x29, 12);
            this.lblInterface.TabIndex = 5;
            this.lblInterface.Text = "方法名";
            this.ckWebServer.AutoSize = true;
            this.ckWebServer.Location = new Point(0x12, 0x37);
            this.ckWebServer.Margin = new Padding(2);
            this.ckWebServer.Name = "ckWebServer";
            this.ckWebServer.Size = new Size(0x66, 0x10);
            this.ckWebServer.TabIndex = 7;
            this.ckWebServer.Text = "WebServer方式";
            this.ckWebServer.UseVisualStyleBackColor = true;
            this.ckWebServer.CheckedChanged += new EventHandler(this.ckWebServer_CheckedChanged);
            this.txtXmlPath.BackColor = Color.FromArgb(0xfe, 240, 0x9e);
            this.txtXmlPath.BorderStyle = BorderStyle.FixedSingle;
            this.txtXmlPath.Font = new Font("微软雅黑", 9f);
            this.txtXmlPath.ForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            this.txtXmlPath.Location = new Point(0x5d, 0x76);
            this.txtXmlPath.Margin = new Padding(2);
            this.txtXmlPath.Name = "txtXmlPath";
            this.txtXmlPath.Size = new Size(0x138, 0x17);
            this.txtXmlPath.TabIndex = 9;
            this.txtXmlPath.TextEncode = (Encoding) resources.GetObject("txtXmlPath.TextEncode");
            this.lblXml.AutoSize = true;
            this.lblXml.Location = new Point(0x10, 120);
            this.lblXml.Margin = new Padding(2, 0, 2, 0);
            this.lblXml.Name = "lblXml";
            this.lblXml.Size = new Size(0x47, 12);
            this.lblXml.TabIndex = 8;
            this.lblXml.Text = "xml文件地址";
            this.btnPath.Location = new Point(0x1a6, 120);
            this.btnPath.Margin = new Padding(2);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new Size(0x27, 0x15);
            this.btnPath.TabIndex = 10;
            this.btnPath.Text = "...";
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new EventHandler(this.btnPath_Click);
            this.btnOK.Location = new Point(0x58, 0xb4);
            this.btnOK.Margin = new Padding(2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x38, 0x18);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnChannel.Location = new Point(0x158, 0xb2);
            this.btnChannel.Margin = new Padding(2);
            this.btnChannel.Name = "btnChannel";
            this.btnChannel.Size = new Size(0x38, 0x1a);
            this.btnChannel.TabIndex = 12;
            this.btnChannel.Text = "取消";
            this.btnChannel.UseVisualStyleBackColor = true;
            this.btnChannel.Click += new EventHandler(this.btnChannel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x1d3, 0xdb);
            base.Controls.Add(this.btnChannel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnPath);
            base.Controls.Add(this.txtXmlPath);
            base.Controls.Add(this.lblXml);
            base.Controls.Add(this.ckWebServer);
            base.Controls.Add(this.txtInterface);
            base.Controls.Add(this.lblInterface);
            base.Controls.Add(this.txtAddress);
            base.Controls.Add(this.lblAddress);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Margin = new Padding(2);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "WebAddressConfig";
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "参数配置";
            base.Load += new EventHandler(this.WebAddressConfig_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
