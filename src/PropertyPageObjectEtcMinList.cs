/*
 * Page whose SetItem loads a minute-list object's interval and row into two spinners and whose
 * GetItem reads them back as whole numbers.
 */
using System;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The minute-list page: the list's interval in minutes and which row of it the cell shows.
	/// </summary>
	public class PropertyPageObjectEtcMinList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelInterval;
		/// <summary>
		/// Protected so the analog minute-list page can fill these spinners for its own object
		/// type.
		/// </summary>
		protected System.Windows.Forms.NumericUpDown numericUpDownInterval;
		private System.Windows.Forms.Label labelIndex;
		protected System.Windows.Forms.NumericUpDown numericUpDownIndex;

		public PropertyPageObjectEtcMinList()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelInterval = new System.Windows.Forms.Label();
			this.numericUpDownInterval = new System.Windows.Forms.NumericUpDown();
			this.labelIndex = new System.Windows.Forms.Label();
			this.numericUpDownIndex = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownIndex)).BeginInit();
			this.SuspendLayout();
			// 
			// labelInterval
			// 
			this.labelInterval.Location = new System.Drawing.Point(12, 14);
			this.labelInterval.Name = "labelInterval";
			this.labelInterval.Size = new System.Drawing.Size(100, 20);
			this.labelInterval.Text = "Interval (min)";
			// 
			// numericUpDownInterval
			// 
			this.numericUpDownInterval.Location = new System.Drawing.Point(120, 12);
			this.numericUpDownInterval.Maximum = new decimal(1440);
			this.numericUpDownInterval.Name = "numericUpDownInterval";
			this.numericUpDownInterval.Size = new System.Drawing.Size(80, 20);
			// 
			// labelIndex
			// 
			this.labelIndex.Location = new System.Drawing.Point(12, 42);
			this.labelIndex.Name = "labelIndex";
			this.labelIndex.Size = new System.Drawing.Size(100, 20);
			this.labelIndex.Text = "List row";
			// 
			// numericUpDownIndex
			// 
			this.numericUpDownIndex.Location = new System.Drawing.Point(120, 40);
			this.numericUpDownIndex.Maximum = new decimal(9999);
			this.numericUpDownIndex.Name = "numericUpDownIndex";
			this.numericUpDownIndex.Size = new System.Drawing.Size(80, 20);
			// 
			// PropertyPageObjectEtcMinList
			// 
			this.ClientSize = new System.Drawing.Size(376, 210);
			this.Controls.Add(this.labelInterval);
			this.Controls.Add(this.numericUpDownInterval);
			this.Controls.Add(this.labelIndex);
			this.Controls.Add(this.numericUpDownIndex);
			this.Name = "PropertyPageObjectEtcMinList";
			this.Text = "Minute List";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownIndex)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public void SetItem(OBJECT_ETC_MIN_LIST obj)
		{
			// interval must lie in 0 to 1440 and index in 0 to 9999, or setting Value throws.
			numericUpDownInterval.Value = obj.interval;
			numericUpDownIndex.Value = obj.index;
		}

		public void GetItem(OBJECT_ETC_MIN_LIST obj)
		{
			obj.interval = (int)numericUpDownInterval.Value;
			obj.index = (int)numericUpDownIndex.Value;
		}
	}
}
