/*
 * Modal dialog around a public text box for a cell's text: the caller fills textBoxCellText before
 * showing and reads it back after OK.
 */
using System;
using System.Windows.Forms;

namespace ReportModule
{
	/// <summary>
	/// Edits a cell's plain text.
	/// </summary>
	public class FormDialogTextEdit : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox textBoxCellText;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public FormDialogTextEdit()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.textBoxCellText = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBoxCellText
			// 
			this.textBoxCellText.Location = new System.Drawing.Point(12, 12);
			this.textBoxCellText.Name = "textBoxCellText";
			this.textBoxCellText.Size = new System.Drawing.Size(360, 20);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(216, 44);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(297, 44);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			// 
			// FormDialogTextEdit
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(384, 79);
			this.Controls.Add(this.textBoxCellText);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDialogTextEdit";
			this.ShowInTaskbar = false;
			this.Text = "Cell Text";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
