/*
 * A modal WinForms dialog that edits two sets of upload settings: request parameter types, each
 * with a check and a value, and name/value rules for judging upload success. The caller assigns
 * the collections and EnableEdit before showing the form. Load fills both grids from those
 * collections through InitValue. OK checks that every checked row has a non-blank value, then
 * assigns rebuilt collections to the properties, which the caller reads back after
 * DialogResult.OK. Cancel only closes the form.
 */
using Common;
using Common.Resource;
using CommonCtrl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DravoTor
{
	/// <summary>
	/// Dialog that edits the caller's request-parameter and upload-success settings. The properties
	/// hand out and take the same collection instances, so the caller sees every change made here.
	/// </summary>
	public class UploadConfigWnd : Form
	{
		/// <summary>
		/// Request types that are checked. InitValue ticks the row of each type found here, and OK
		/// rebuilds the list from the checked rows.
		/// </summary>
		private List<ExportEnum.RequestParamType> _listRequestType = new List<ExportEnum.RequestParamType>();

		/// <summary>
		/// Request types that have saved rows. On OK it is rebuilt from every grid row, checked or
		/// not, in grid order.
		/// </summary>
		private List<ExportEnum.RequestParamType> _listAllRequestType = new List<ExportEnum.RequestParamType>();

		/// <summary>
		/// Value for each request type. OK stores a trimmed value for every row, including
		/// unchecked ones.
		/// </summary>
		private Dictionary<ExportEnum.RequestParamType, string> _dicRequestParam = new Dictionary<ExportEnum.RequestParamType, string>();

		/// <summary>
		/// Names of the success rules that are checked. Each name is also a key of
		/// _dicResponseSuccessParam.
		/// </summary>
		private List<string> _listResponseSuccessType = new List<string>();

		/// <summary>
		/// Maps each success rule name to its value. When it is empty, InitValue seeds two entries
		/// into it.
		/// </summary>
		private Dictionary<string, string> _dicResponseSuccessParam = new Dictionary<string, string>();

		/// <summary>
		/// Read only in the Load handler, so it must be set before the form is shown.
		/// </summary>
		private bool _enableEdit = true;

		private IContainer components = null;

		private Panel panel1;

		private Button btnCnnel;

		private Button btnOK;

		private GroupBoxExBorder grpUploadSuccessConfig;

		private DataGridViewNF dataGridViewUploadSuccess;

		private GroupBoxExBorder grpUploadAppKeyConfig;

		private DataGridViewNF dataGridViewRequest;

		private DataGridViewCheckBoxColumn colCheck;

		private DataGridViewTextBoxColumn colParam;

		private DataGridViewTextBoxColumn colValue;

		private DataGridViewCheckBoxColumn colUploadSuccessCheck;

		private DataGridViewTextBoxColumn colUploadSuccessParam;

		private DataGridViewTextBoxColumn colUploadSuccessValue;

		public List<ExportEnum.RequestParamType> ListRequestType
		{
			get
			{
				return this._listRequestType;
			}
			set
			{
				this._listRequestType = value;
			}
		}

		public List<ExportEnum.RequestParamType> ListAllRequestType
		{
			get
			{
				return this._listAllRequestType;
			}
			set
			{
				this._listAllRequestType = value;
			}
		}

		public Dictionary<ExportEnum.RequestParamType, string> DicRequestParam
		{
			get
			{
				return this._dicRequestParam;
			}
			set
			{
				this._dicRequestParam = value;
			}
		}

		public List<string> ListResponseSuccessType
		{
			get
			{
				return this._listResponseSuccessType;
			}
			set
			{
				this._listResponseSuccessType = value;
			}
		}

		public Dictionary<string, string> DicResponseSuccessParam
		{
			get
			{
				return this._dicResponseSuccessParam;
			}
			set
			{
				this._dicResponseSuccessParam = value;
			}
		}

		public bool EnableEdit
		{
			get
			{
				return this._enableEdit;
			}
			set
			{
				this._enableEdit = value;
			}
		}

		public UploadConfigWnd()
		{
			this.InitializeComponent();
			// Runs after the designer setup so localized resource strings replace the designer's
			// fixed texts.
			this.RefreshLanguage();
		}

		private void UploadConfigWnd_Load(object sender, EventArgs e)
		{
			this.InitValue();
			// Applied after InitValue so the grids still show the values. With OK disabled,
			// nothing is written back.
			if (!this._enableEdit)
			{
				this.dataGridViewRequest.ReadOnly = true;
				this.dataGridViewUploadSuccess.ReadOnly = true;
				this.btnOK.Enabled = false;
			}
		}

		/// <summary>
		/// The two grids use the same select, param and value resource strings as their column
		/// headers.
		/// </summary>
		private void RefreshLanguage()
		{
			this.Text = Resource.InterfaceUploadConfig;
			this.btnCnnel.Text = Resource.cancel;
			this.btnOK.Text = Resource.ok;
			this.colCheck.HeaderText = Resource.select;
			this.colParam.HeaderText = Resource.param;
			this.colValue.HeaderText = Resource.value;
			this.colUploadSuccessCheck.HeaderText = Resource.select;
			this.colUploadSuccessParam.HeaderText = Resource.param;
			this.colUploadSuccessValue.HeaderText = Resource.value;
			this.grpUploadAppKeyConfig.Text = Resource.UploadKeyConfig;
			this.grpUploadSuccessConfig.Text = Resource.UploadSuccessParamConfig;
		}

		/// <summary>
		/// Worked example: if ListAllRequestType is [A] and DefaultRequestType is [A, B], the
		/// request grid shows row A and then row B. Row B is checked only if ListRequestType
		/// contains B, and its value cell stays empty unless DicRequestParam has a key B.
		/// </summary>
		private void InitValue()
		{
			try
			{
				this.dataGridViewRequest.Rows.Clear();
				this.dataGridViewUploadSuccess.Rows.Clear();
				// Saved types come first, in their stored order. Each row's check and value come
				// from ListRequestType and DicRequestParam.
				using (List<ExportEnum.RequestParamType>.Enumerator enumerator = this.ListAllRequestType.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ExportEnum.RequestParamType current = enumerator.Current;
						// Rows.Add() appends a blank row. The designer sets AllowUserToAddRows to
						// false, so there is no new-row placeholder, and index RowCount - 1 is
						// always the row just added.
						this.dataGridViewRequest.Rows.Add();
						DataGridViewRow dataGridViewRow = this.dataGridViewRequest.Rows[this.dataGridViewRequest.RowCount - 1];
						// The cell holds a RequestTypeItem object, not text. btnOK_Click casts it
						// back to read T. The column is read-only, so the user cannot replace the
						// object.
						dataGridViewRow.Cells[this.colParam.Name].Value = new ExportEnum.RequestTypeItem(current);
						if (this.ListRequestType.Contains(current))
						{
							dataGridViewRow.Cells[this.colCheck.Name].Value = true;
						}
						else
						{
							dataGridViewRow.Cells[this.colCheck.Name].Value = false;
						}
						if (this.DicRequestParam.ContainsKey(current))
						{
							dataGridViewRow.Cells[this.colValue.Name].Value = this.DicRequestParam[current];
						}
					}
				}
				// Add default request types the caller did not list, so they always get a row.
				// Types already in ListAllRequestType are skipped to avoid a second row.
				foreach (ExportEnum.RequestParamType current2 in ExportEnum.DefaultRequestType)
				{
					if (!this.ListAllRequestType.Contains(current2))
					{
						this.dataGridViewRequest.Rows.Add();
						DataGridViewRow dataGridViewRow2 = this.dataGridViewRequest.Rows[this.dataGridViewRequest.RowCount - 1];
						dataGridViewRow2.Cells[this.colParam.Name].Value = new ExportEnum.RequestTypeItem(current2);
						if (this.ListRequestType.Contains(current2))
						{
							dataGridViewRow2.Cells[this.colCheck.Name].Value = true;
						}
						else
						{
							dataGridViewRow2.Cells[this.colCheck.Name].Value = false;
						}
						if (this.DicRequestParam.ContainsKey(current2))
						{
							dataGridViewRow2.Cells[this.colValue.Name].Value = this.DicRequestParam[current2];
						}
					}
				}
				// With no saved success rules, seed two defaults and check only "Success". This
				// writes into the caller's collections even if the dialog is later cancelled.
				if (this._dicResponseSuccessParam.Count == 0)
				{
					this._dicResponseSuccessParam.Add("Success", "true");
					this._dicResponseSuccessParam.Add("Status", "1");
					this._listResponseSuccessType.Add("Success");
				}
				// Size the grid up front, then fill the rows by index in the dictionary's
				// enumeration order.
				this.dataGridViewUploadSuccess.RowCount = this._dicResponseSuccessParam.Count;
				int num = 0;
				foreach (KeyValuePair<string, string> current3 in this._dicResponseSuccessParam)
				{
					DataGridViewRow dataGridViewRow3 = this.dataGridViewUploadSuccess.Rows[num];
					dataGridViewRow3.Cells[this.colUploadSuccessParam.Name].Value = current3.Key;
					if (this._listResponseSuccessType.Contains(current3.Key))
					{
						dataGridViewRow3.Cells[this.colUploadSuccessCheck.Name].Value = true;
					}
					else
					{
						dataGridViewRow3.Cells[this.colUploadSuccessCheck.Name].Value = false;
					}
					dataGridViewRow3.Cells[this.colUploadSuccessValue.Name].Value = current3.Value;
					num++;
				}
			}
			catch (Exception ex)
			{
				// Errors are logged and not rethrown, so the grids may be only partly filled.
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Grid rows become the result: checked rows go into the type lists and every row's value
		/// goes into the dictionaries. Example: a checked third row holding "  " shows the
		/// empty-value message with 3 and returns. By then the properties already point at the
		/// partly built collections. A later OK rebuilds them from scratch.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// The lists are rebuilt from the grid rows, so the row order becomes the stored
				// order. They are new collections, so the caller's own stay as they were until OK.
				this.ListRequestType = new List<ExportEnum.RequestParamType>();
				this.ListAllRequestType = new List<ExportEnum.RequestParamType>();
				this.DicRequestParam = new Dictionary<ExportEnum.RequestParamType, string>();
				// Counts rows from 1 for the error message; the third row reports 3.
				int num = 0;
				foreach (DataGridViewRow dataGridViewRow in (IEnumerable)this.dataGridViewRequest.Rows)
				{
					num++;
					// InitValue puts a RequestTypeItem into every row of this column, so the cast
					// holds for all rows it created.
					ExportEnum.RequestTypeItem requestTypeItem = (ExportEnum.RequestTypeItem)dataGridViewRow.Cells[this.colParam.Name].Value;
					// The cast relies on InitValue having set every check cell to true or false.
					bool flag = (bool)dataGridViewRow.Cells[this.colCheck.Name].Value;
					if (flag)
					{
						this.ListRequestType.Add(requestTypeItem.T);
					}
					DataGridViewCell dataGridViewCell = dataGridViewRow.Cells[this.colValue.Name];
					string text = string.Empty;
					if (dataGridViewCell.Value != null)
					{
						text = dataGridViewCell.Value.ToString();
					}
					// Only checked rows need a value; unchecked rows may be blank. The early
					// return keeps the dialog open.
					if (flag && string.IsNullOrWhiteSpace(text))
					{
						MessageBox.Show(string.Format(Resource1.rowValueEmpty, num), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					// Values are trimmed and stored for unchecked rows too. Since the key is the
					// type, a repeated type keeps the last row's value.
					this.DicRequestParam[requestTypeItem.T] = text.Trim();
					this.ListAllRequestType.Add(requestTypeItem.T);
				}
				// The fields are assigned here rather than the properties, which has the same
				// effect because the properties only wrap these fields.
				this._listResponseSuccessType = new List<string>();
				this._dicResponseSuccessParam = new Dictionary<string, string>();
				num = 0;
				foreach (DataGridViewRow dataGridViewRow2 in (IEnumerable)this.dataGridViewUploadSuccess.Rows)
				{
					num++;
					// The parameter cell is always filled by InitValue, so ToString is not reached
					// on null.
					string text2 = dataGridViewRow2.Cells[this.colUploadSuccessParam.Name].Value.ToString();
					// InitValue sets every success check cell to true or false, so this unboxing
					// finds a bool.
					bool flag2 = (bool)dataGridViewRow2.Cells[this.colUploadSuccessCheck.Name].Value;
					if (flag2)
					{
						this._listResponseSuccessType.Add(text2);
					}
					DataGridViewCell dataGridViewCell2 = dataGridViewRow2.Cells[this.colUploadSuccessValue.Name];
					string text3 = string.Empty;
					if (dataGridViewCell2.Value != null)
					{
						text3 = dataGridViewCell2.Value.ToString();
					}
					if (flag2 && string.IsNullOrWhiteSpace(text3))
					{
						MessageBox.Show(string.Format(Resource1.rowValueEmpty, num), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					// The parameter name is the key; a repeated name keeps the last row's value.
					this._dicResponseSuccessParam[text2] = text3.Trim();
				}
				// DialogResult.OK is what tells the caller to read the rebuilt collections. The
				// validation returns above never reach this point.
				base.Close();
				base.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// On an error the dialog stays open and the collections may be only partly
				// rebuilt.
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Cancel replaces no collections. Only the defaults InitValue may have seeded remain in
		/// the caller's success collections.
		/// </summary>
		private void btnCnnel_Click(object sender, EventArgs e)
		{
			base.Close();
			base.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// components holds only designer-created components. The child controls are released by
		/// the base Form.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Its fixed header and button texts are overwritten by RefreshLanguage in
		/// the constructor. It hooks up the Click and Load handlers, so the grids are filled only
		/// when Load fires. The request grid's parameter column is read-only, while the success
		/// grid's parameter column can be edited, so users can rename success keys. Neither grid
		/// lets the user add rows.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UploadConfigWnd));
			this.panel1 = new Panel();
			this.grpUploadSuccessConfig = new GroupBoxExBorder();
			this.dataGridViewUploadSuccess = new DataGridViewNF();
			this.colUploadSuccessCheck = new DataGridViewCheckBoxColumn();
			this.colUploadSuccessParam = new DataGridViewTextBoxColumn();
			this.colUploadSuccessValue = new DataGridViewTextBoxColumn();
			this.grpUploadAppKeyConfig = new GroupBoxExBorder();
			this.dataGridViewRequest = new DataGridViewNF();
			this.colCheck = new DataGridViewCheckBoxColumn();
			this.colParam = new DataGridViewTextBoxColumn();
			this.colValue = new DataGridViewTextBoxColumn();
			this.btnCnnel = new Button();
			this.btnOK = new Button();
			this.panel1.SuspendLayout();
			this.grpUploadSuccessConfig.SuspendLayout();
			((ISupportInitialize)this.dataGridViewUploadSuccess).BeginInit();
			this.grpUploadAppKeyConfig.SuspendLayout();
			((ISupportInitialize)this.dataGridViewRequest).BeginInit();
			base.SuspendLayout();
			this.panel1.Controls.Add(this.grpUploadSuccessConfig);
			this.panel1.Controls.Add(this.grpUploadAppKeyConfig);
			this.panel1.Controls.Add(this.btnCnnel);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new Padding(5);
			this.panel1.Size = new Size(485, 378);
			this.panel1.TabIndex = 1;
			this.grpUploadSuccessConfig.BorderColor = Color.FromArgb(113, 147, 180);
			this.grpUploadSuccessConfig.BorderFontColor = Color.FromArgb(25, 65, 112);
			this.grpUploadSuccessConfig.Controls.Add(this.dataGridViewUploadSuccess);
			this.grpUploadSuccessConfig.DefaultBackgroundColor = Color.FromArgb(227, 239, 255);
			this.grpUploadSuccessConfig.Font = new Font("微软雅黑", 9f);
			this.grpUploadSuccessConfig.ForeColor = Color.FromArgb(36, 47, 68);
			this.grpUploadSuccessConfig.Location = new Point(12, 178);
			this.grpUploadSuccessConfig.Name = "grpUploadSuccessConfig";
			this.grpUploadSuccessConfig.Size = new Size(465, 148);
			this.grpUploadSuccessConfig.TabIndex = 129;
			this.grpUploadSuccessConfig.TabStop = false;
			this.grpUploadSuccessConfig.Text = "判定上传成功配置";
			this.dataGridViewUploadSuccess.AllowUserToAddRows = false;
			this.dataGridViewUploadSuccess.AllowUserToDeleteRows = false;
			this.dataGridViewUploadSuccess.AllowUserToResizeRows = false;
			this.dataGridViewUploadSuccess.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.dataGridViewUploadSuccess.BackgroundColor = SystemColors.Window;
			this.dataGridViewUploadSuccess.bIntervalColor = false;
			this.dataGridViewUploadSuccess.bNeedDisableGray = false;
			this.dataGridViewUploadSuccess.bWhetherWrap = DataGridViewTriState.True;
			this.dataGridViewUploadSuccess.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
			this.dataGridViewUploadSuccess.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = Color.FromArgb(232, 232, 232);
			dataGridViewCellStyle.Font = new Font("微软雅黑", 9f);
			dataGridViewCellStyle.ForeColor = Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.dataGridViewUploadSuccess.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.dataGridViewUploadSuccess.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewUploadSuccess.Columns.AddRange(new DataGridViewColumn[]
			{
				this.colUploadSuccessCheck,
				this.colUploadSuccessParam,
				this.colUploadSuccessValue
			});
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font("微软雅黑", 9f);
			dataGridViewCellStyle2.ForeColor = Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(255, 170, 5);
			dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.dataGridViewUploadSuccess.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewUploadSuccess.EditMode = DataGridViewEditMode.EditOnEnter;
			this.dataGridViewUploadSuccess.EnableCellValueChanged = true;
			this.dataGridViewUploadSuccess.EnableHeadersVisualStyles = false;
			this.dataGridViewUploadSuccess.Font = new Font("微软雅黑", 9f);
			this.dataGridViewUploadSuccess.GridColor = Color.FromArgb(208, 215, 229);
			this.dataGridViewUploadSuccess.Location = new Point(6, 22);
			this.dataGridViewUploadSuccess.Name = "dataGridViewUploadSuccess";
			this.dataGridViewUploadSuccess.ReDrawHead = false;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new Font("微软雅黑", 9f);
			dataGridViewCellStyle3.ForeColor = Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(255, 170, 5);
			dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.dataGridViewUploadSuccess.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewUploadSuccess.RowHeadersVisible = false;
			this.dataGridViewUploadSuccess.RowTemplate.Height = 23;
			this.dataGridViewUploadSuccess.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dataGridViewUploadSuccess.Size = new Size(453, 120);
			this.dataGridViewUploadSuccess.TabIndex = 2;
			this.colUploadSuccessCheck.HeaderText = "选择";
			this.colUploadSuccessCheck.Name = "colUploadSuccessCheck";
			this.colUploadSuccessCheck.Resizable = DataGridViewTriState.True;
			this.colUploadSuccessCheck.Width = 80;
			this.colUploadSuccessParam.HeaderText = "参数";
			this.colUploadSuccessParam.Name = "colUploadSuccessParam";
			this.colUploadSuccessParam.Resizable = DataGridViewTriState.True;
			this.colUploadSuccessParam.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colUploadSuccessParam.Width = 150;
			this.colUploadSuccessValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colUploadSuccessValue.HeaderText = "值";
			this.colUploadSuccessValue.Name = "colUploadSuccessValue";
			this.grpUploadAppKeyConfig.BorderColor = Color.FromArgb(113, 147, 180);
			this.grpUploadAppKeyConfig.BorderFontColor = Color.FromArgb(25, 65, 112);
			this.grpUploadAppKeyConfig.Controls.Add(this.dataGridViewRequest);
			this.grpUploadAppKeyConfig.DefaultBackgroundColor = Color.FromArgb(227, 239, 255);
			this.grpUploadAppKeyConfig.Font = new Font("微软雅黑", 9f);
			this.grpUploadAppKeyConfig.ForeColor = Color.FromArgb(36, 47, 68);
			this.grpUploadAppKeyConfig.Location = new Point(12, 12);
			this.grpUploadAppKeyConfig.Name = "grpUploadAppKeyConfig";
			this.grpUploadAppKeyConfig.Size = new Size(465, 148);
			this.grpUploadAppKeyConfig.TabIndex = 128;
			this.grpUploadAppKeyConfig.TabStop = false;
			this.grpUploadAppKeyConfig.Text = "上传密钥配置";
			this.dataGridViewRequest.AllowUserToAddRows = false;
			this.dataGridViewRequest.AllowUserToResizeRows = false;
			this.dataGridViewRequest.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.dataGridViewRequest.BackgroundColor = SystemColors.Window;
			this.dataGridViewRequest.bIntervalColor = false;
			this.dataGridViewRequest.bNeedDisableGray = false;
			this.dataGridViewRequest.bWhetherWrap = DataGridViewTriState.True;
			this.dataGridViewRequest.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
			this.dataGridViewRequest.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = Color.FromArgb(232, 232, 232);
			dataGridViewCellStyle4.Font = new Font("微软雅黑", 9f);
			dataGridViewCellStyle4.ForeColor = Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			this.dataGridViewRequest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewRequest.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewRequest.Columns.AddRange(new DataGridViewColumn[]
			{
				this.colCheck,
				this.colParam,
				this.colValue
			});
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = SystemColors.Window;
			dataGridViewCellStyle5.Font = new Font("微软雅黑", 9f);
			dataGridViewCellStyle5.ForeColor = Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(255, 170, 5);
			dataGridViewCellStyle5.SelectionForeColor = Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
			this.dataGridViewRequest.DefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridViewRequest.EditMode = DataGridViewEditMode.EditOnEnter;
			this.dataGridViewRequest.EnableCellValueChanged = true;
			this.dataGridViewRequest.EnableHeadersVisualStyles = false;
			this.dataGridViewRequest.Font = new Font("微软雅黑", 9f);
			this.dataGridViewRequest.GridColor = Color.FromArgb(208, 215, 229);
			this.dataGridViewRequest.Location = new Point(6, 22);
			this.dataGridViewRequest.Name = "dataGridViewRequest";
			this.dataGridViewRequest.ReDrawHead = false;
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.BackColor = SystemColors.Control;
			dataGridViewCellStyle6.Font = new Font("微软雅黑", 9f);
			dataGridViewCellStyle6.ForeColor = Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(255, 170, 5);
			dataGridViewCellStyle6.SelectionForeColor = Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
			this.dataGridViewRequest.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
			this.dataGridViewRequest.RowHeadersVisible = false;
			this.dataGridViewRequest.RowTemplate.Height = 23;
			this.dataGridViewRequest.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dataGridViewRequest.Size = new Size(453, 120);
			this.dataGridViewRequest.TabIndex = 2;
			this.colCheck.HeaderText = "选择";
			this.colCheck.Name = "colCheck";
			this.colCheck.Resizable = DataGridViewTriState.True;
			this.colCheck.Width = 80;
			this.colParam.HeaderText = "参数";
			this.colParam.Name = "colParam";
			this.colParam.ReadOnly = true;
			this.colParam.Resizable = DataGridViewTriState.True;
			this.colParam.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colParam.Width = 150;
			this.colValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colValue.HeaderText = "值";
			this.colValue.Name = "colValue";
			this.btnCnnel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnCnnel.Location = new Point(309, 341);
			this.btnCnnel.Name = "btnCnnel";
			this.btnCnnel.Size = new Size(75, 23);
			this.btnCnnel.TabIndex = 5;
			this.btnCnnel.Text = "取消";
			this.btnCnnel.UseVisualStyleBackColor = true;
			this.btnCnnel.Click += new EventHandler(this.btnCnnel_Click);
			this.btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.btnOK.Location = new Point(117, 341);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(485, 378);
			base.Controls.Add(this.panel1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "UploadConfigWnd";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "接口上传配置";
			base.Load += new EventHandler(this.UploadConfigWnd_Load);
			this.panel1.ResumeLayout(false);
			this.grpUploadSuccessConfig.ResumeLayout(false);
			((ISupportInitialize)this.dataGridViewUploadSuccess).EndInit();
			this.grpUploadAppKeyConfig.ResumeLayout(false);
			((ISupportInitialize)this.dataGridViewRequest).EndInit();
			base.ResumeLayout(false);
		}
	}
}
