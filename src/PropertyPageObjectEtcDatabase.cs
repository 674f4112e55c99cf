/*
 * Page whose SetItem copies a database object's table and field names into two text boxes and
 * whose GetItem copies them back.
 */
using System;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The database page: the table and the field the cell reads.
	/// </summary>
	public class PropertyPageObjectEtcDatabase : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTable;
		private System.Windows.Forms.TextBox textBoxTable;
		private System.Windows.Forms.Label labelField;
		private System.Windows.Forms.TextBox textBoxField;

		public PropertyPageObjectEtcDatabase()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelTable = new System.Windows.Forms.Label();
			this.textBoxTable = new System.Windows.Forms.TextBox();
			this.labelField = new System.Windows.Forms.Label();
			this.textBoxField = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// labelTable
			// 
			this.labelTable.Location = new System.Drawing.Point(12, 14);
			this.labelTable.Name = "labelTable";
			this.labelTable.Size = new System.Drawing.Size(100, 20);
			this.labelTable.Text = "Table";
			// 
			// textBoxTable
			// 
			this.textBoxTable.Location = new System.Drawing.Point(120, 12);
			this.textBoxTable.Name = "textBoxTable";
			this.textBoxTable.Size = new System.Drawing.Size(200, 20);
			// 
			// labelField
			// 
			this.labelField.Location = new System.Drawing.Point(12, 42);
			this.labelField.Name = "labelField";
			this.labelField.Size = new System.Drawing.Size(100, 20);
			this.labelField.Text = "Field";
			// 
			// textBoxField
			// 
			this.textBoxField.Location = new System.Drawing.Point(120, 40);
			this.textBoxField.Name = "textBoxField";
			this.textBoxField.Size = new System.Drawing.Size(200, 20);
			// 
			// PropertyPageObjectEtcDatabase
			// 
			this.ClientSize = new System.Drawing.Size(376, 210);
			this.Controls.Add(this.labelTable);
			this.Controls.Add(this.textBoxTable);
			this.Controls.Add(this.labelField);
			this.Controls.Add(this.textBoxField);
			this.Name = "PropertyPageObjectEtcDatabase";
			this.Text = "Database";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public void SetItem(OBJECT_ETC_DATABASE obj)
		{
			// A null name shows as empty, so a later GetItem writes back an empty string instead.
			textBoxTable.Text = obj.table;
			textBoxField.Text = obj.field;
		}

		public void GetItem(OBJECT_ETC_DATABASE obj)
		{
			// No check is made; empty names pass straight through.
			obj.table = textBoxTable.Text;
			obj.field = textBoxField.Text;
		}
	}
}
