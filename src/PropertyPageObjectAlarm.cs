/*
 * Page whose SetItem and GetItem move an alarm object's index in and out of one spinner ranging 0
 * to 9999.
 */
using System;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The alarm page: which row of the alarm list the cell shows.
	/// </summary>
	public class PropertyPageObjectAlarm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Protected so the on/off list pages built on this form reuse the label and spinner.
		/// </summary>
		protected System.Windows.Forms.Label labelIndex;
		protected System.Windows.Forms.NumericUpDown numericUpDownIndex;

		public PropertyPageObjectAlarm()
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
			this.labelIndex.Text = "Alarm row";
			// 
			// numericUpDownIndex
			// 
			this.numericUpDownIndex.Location = new System.Drawing.Point(120, 12);
			this.numericUpDownIndex.Maximum = new decimal(9999);
			this.numericUpDownIndex.Name = "numericUpDownIndex";
			this.numericUpDownIndex.Size = new System.Drawing.Size(80, 20);
			// 
			// PropertyPageObjectAlarm
			// 
			this.ClientSize = new System.Drawing.Size(376, 210);
			this.Controls.Add(this.labelIndex);
			this.Controls.Add(this.numericUpDownIndex);
			this.Name = "PropertyPageObjectAlarm";
			this.Text = "Alarm";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownIndex)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public void SetItem(OBJECT_ALARM obj)
		{
			numericUpDownIndex.Value = obj.index;
		}

		public void GetItem(OBJECT_ALARM obj)
		{
			obj.index = (int)numericUpDownIndex.Value;
		}
	}
}
