using System;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The on/off list page: which row of the list of on and off times the cell shows.
	/// </summary>
	public class PropertyPageObjectOnOffList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelIndex;
		protected System.Windows.Forms.NumericUpDown numericUpDownIndex;

		public PropertyPageObjectOnOffList()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelIndex = new System.Windows.Forms.Label();
			this.numericUpDownIndex = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownIndex)).BeginInit();
			this.SuspendLayout();
			// 
			// labelIndex
			// 
			this.labelIndex.Location = new System.Drawing.Point(12, 14);
			this.labelIndex.Name = "labelIndex";
			this.labelIndex.Size = new System.Drawing.Size(100, 20);
			this.labelIndex.Text = "List row";
			// 
			// numericUpDownIndex
			// 
			this.numericUpDownIndex.Location = new System.Drawing.Point(120, 12);
			this.numericUpDownIndex.Maximum = new decimal(9999);
			this.numericUpDownIndex.Name = "numericUpDownIndex";
			this.numericUpDownIndex.Size = new System.Drawing.Size(80, 20);
			// 
			// PropertyPageObjectOnOffList
			// 
			this.ClientSize = new System.Drawing.Size(376, 210);
			this.Controls.Add(this.labelIndex);
			this.Controls.Add(this.numericUpDownIndex);
			this.Name = "PropertyPageObjectOnOffList";
			this.Text = "On/Off List";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownIndex)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public void SetItem(OBJECT_DI_ONOFF_LIST obj)
		{
			numericUpDownIndex.Value = obj.index;
		}

		public void GetItem(OBJECT_DI_ONOFF_LIST obj)
		{
			obj.index = (int)numericUpDownIndex.Value;
		}
	}
}
