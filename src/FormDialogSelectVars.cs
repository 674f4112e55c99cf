/*
 * Modal list of the host's VAR tag names, filled once in the constructor; a selection copies the
 * name into sSelectedItem for the caller to read after OK.
 */
using System;
using System.Windows.Forms;
using AutoLib;

namespace ReportModule
{
	/// <summary>
	/// Picks a string variable from the host's VAR names. sSelectedItem holds the picked name.
	/// </summary>
	public class FormDialogSelectVars : System.Windows.Forms.Form
	{
		public string sSelectedItem = "";
		private System.Windows.Forms.ListBox listBoxVars;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public FormDialogSelectVars()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			listBoxVars.Items.AddRange(TagDatabase.GetTagNames("VAR"));
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.listBoxVars = new System.Windows.Forms.ListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listBoxVars
			// 
			this.listBoxVars.Location = new System.Drawing.Point(12, 12);
			this.listBoxVars.Name = "listBoxVars";
			this.listBoxVars.Size = new System.Drawing.Size(260, 160);
			this.listBoxVars.SelectedIndexChanged += new System.EventHandler(this.listBoxVars_SelectedIndexChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(116, 184);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(197, 184);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			// 
			// FormDialogSelectVars
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(284, 219);
			this.Controls.Add(this.listBoxVars);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDialogSelectVars";
			this.ShowInTaskbar = false;
			this.Text = "Select Variable";
			this.ResumeLayout(false);
		}
		#endregion

		private void listBoxVars_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Keeps the last name when the selection is cleared; stays empty if nothing is picked,
			// also after Cancel.
			if(listBoxVars.SelectedItem != null) sSelectedItem = listBoxVars.SelectedItem.ToString();
		}
	}
}
