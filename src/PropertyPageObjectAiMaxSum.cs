/*
 * Page whose SetItem loads an object's limit into a spinner and whose GetItem writes the spinner
 * back to it.
 */
using System;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The max-sum page: the break value the analog tag's sum is taken against.
	/// </summary>
	public class PropertyPageObjectAiMaxSum : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelLimit;
		private System.Windows.Forms.NumericUpDown numericUpDownLimit;

		public PropertyPageObjectAiMaxSum()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelLimit = new System.Windows.Forms.Label();
			this.numericUpDownLimit = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimit)).BeginInit();
			this.SuspendLayout();
			// 
			// labelLimit
			// 
			this.labelLimit.Location = new System.Drawing.Point(12, 14);
			this.labelLimit.Name = "labelLimit";
			this.labelLimit.Size = new System.Drawing.Size(100, 20);
			this.labelLimit.Text = "Break value";
			// 
			// numericUpDownLimit
			// 
			this.numericUpDownLimit.DecimalPlaces = 2;
			this.numericUpDownLimit.Location = new System.Drawing.Point(120, 12);
			this.numericUpDownLimit.Maximum = new decimal(1000000);
			this.numericUpDownLimit.Minimum = new decimal(-1000000);
			this.numericUpDownLimit.Name = "numericUpDownLimit";
			this.numericUpDownLimit.Size = new System.Drawing.Size(100, 20);
			// 
			// PropertyPageObjectAiMaxSum
			// 
			this.ClientSize = new System.Drawing.Size(376, 210);
			this.Controls.Add(this.labelLimit);
			this.Controls.Add(this.numericUpDownLimit);
			this.Name = "PropertyPageObjectAiMaxSum";
			this.Text = "Max Sum";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimit)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public void SetItem(OBJECT_AI_MAX_SUM obj)
		{
			// limit must lie in -1000000 to 1000000, or setting Value throws; a NaN limit throws
			// when cast to decimal.
			numericUpDownLimit.Value = (decimal)obj.limit;
		}

		public void GetItem(OBJECT_AI_MAX_SUM obj)
		{
			obj.limit = (double)numericUpDownLimit.Value;
		}
	}
}
