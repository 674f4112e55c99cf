/*
 * Modal dialog for a line thickness from 1 to 20: the caller sets nLineThick, shows the dialog,
 * and reads nLineThick back.
 */
using System;
using System.Windows.Forms;

namespace ReportModule
{
	/// <summary>
	/// Edits the thickness of a header or footer line. nLineThick is shown when the dialog opens
	/// and follows the value as it is changed.
	/// </summary>
	public class DialogHeadToolLine : System.Windows.Forms.Form
	{
		public int nLineThick = 1;
		private System.Windows.Forms.Label labelThick;
		private System.Windows.Forms.NumericUpDown numericUpDownThick;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public DialogHeadToolLine()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelThick = new System.Windows.Forms.Label();
			this.numericUpDownThick = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownThick)).BeginInit();
			this.SuspendLayout();
			// 
			// labelThick
			// 
			this.labelThick.Location = new System.Drawing.Point(12, 14);
			this.labelThick.Name = "labelThick";
			this.labelThick.Size = new System.Drawing.Size(80, 20);
			this.labelThick.Text = "Thickness";
			// 
			// numericUpDownThick
			// 
			this.numericUpDownThick.Location = new System.Drawing.Point(100, 12);
			this.numericUpDownThick.Maximum = new decimal(20);
			this.numericUpDownThick.Minimum = new decimal(1);
			this.numericUpDownThick.Name = "numericUpDownThick";
			this.numericUpDownThick.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownThick.Value = new decimal(1);
			this.numericUpDownThick.ValueChanged += new System.EventHandler(this.numericUpDownThick_ValueChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(24, 44);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(105, 44);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			// 
			// DialogHeadToolLine
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(196, 79);
			this.Controls.Add(this.labelThick);
			this.Controls.Add(this.numericUpDownThick);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogHeadToolLine";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Line";
			this.Load += new System.EventHandler(this.DialogHeadToolLine_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownThick)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void DialogHeadToolLine_Load(object sender, System.EventArgs e)
		{
			// Setting a value outside 1 to 20 here throws.
			numericUpDownThick.Value = nLineThick;
		}

		private void numericUpDownThick_ValueChanged(object sender, System.EventArgs e)
		{
			// Written on every change, so after Cancel nLineThick still holds the last spun value;
			// check the dialog result.
			nLineThick = (int)numericUpDownThick.Value;
		}
	}
}
