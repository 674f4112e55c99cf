/*
 * Page for a break value and an occurrence index, loaded by SetItem and written back by GetItem;
 * OnEventTimeType only relabels the result's time type and is not part of what GetItem writes
 * back.
 */
using System;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The moment page: the break value, which occurrence of the break the cell shows, and beside
	/// the result the time type it is given in.
	/// </summary>
	public class PropertyPageObjectMoment : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelLimit;
		private System.Windows.Forms.NumericUpDown numericUpDownLimit;
		private System.Windows.Forms.Label labelIndex;
		private System.Windows.Forms.NumericUpDown numericUpDownIndex;
		private System.Windows.Forms.Label labelResult;
		private System.Windows.Forms.Label labelResultTimeType;

		public PropertyPageObjectMoment()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelLimit = new System.Windows.Forms.Label();
			this.numericUpDownLimit = new System.Windows.Forms.NumericUpDown();
			this.labelIndex = new System.Windows.Forms.Label();
			this.numericUpDownIndex = new System.Windows.Forms.NumericUpDown();
			this.labelResult = new System.Windows.Forms.Label();
			this.labelResultTimeType = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownIndex)).BeginInit();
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
			// labelIndex
			// 
			this.labelIndex.Location = new System.Drawing.Point(12, 42);
			this.labelIndex.Name = "labelIndex";
			this.labelIndex.Size = new System.Drawing.Size(100, 20);
			this.labelIndex.Text = "Occurrence";
			// 
			// numericUpDownIndex
			// 
			this.numericUpDownIndex.Location = new System.Drawing.Point(120, 40);
			this.numericUpDownIndex.Maximum = new decimal(9999);
			this.numericUpDownIndex.Name = "numericUpDownIndex";
			this.numericUpDownIndex.Size = new System.Drawing.Size(100, 20);
			// 
			// labelResult
			// 
			this.labelResult.Location = new System.Drawing.Point(12, 70);
			this.labelResult.Name = "labelResult";
			this.labelResult.Size = new System.Drawing.Size(100, 20);
			this.labelResult.Text = "Result in";
			// 
			// labelResultTimeType
			// 
			this.labelResultTimeType.Location = new System.Drawing.Point(120, 70);
			this.labelResultTimeType.Name = "labelResultTimeType";
			this.labelResultTimeType.Size = new System.Drawing.Size(100, 20);
			// 
			// PropertyPageObjectMoment
			// 
			this.ClientSize = new System.Drawing.Size(376, 210);
			this.Controls.Add(this.labelLimit);
			this.Controls.Add(this.numericUpDownLimit);
			this.Controls.Add(this.labelIndex);
			this.Controls.Add(this.numericUpDownIndex);
			this.Controls.Add(this.labelResult);
			this.Controls.Add(this.labelResultTimeType);
			this.Name = "PropertyPageObjectMoment";
			this.Text = "Moment";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownIndex)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public void SetItem(OBJECT_MOMENT_DATA obj)
		{
			// limit must lie in -1000000 to 1000000 and index in 0 to 9999, or setting Value
			// throws.
			numericUpDownLimit.Value = (decimal)obj.limit;
			numericUpDownIndex.Value = obj.index;
		}

		public void GetItem(OBJECT_MOMENT_DATA obj)
		{
			obj.limit = (double)numericUpDownLimit.Value;
			obj.index = (int)numericUpDownIndex.Value;
		}

		/// <summary>
		/// Follows the time page: shows the chosen time type's name beside the result.
		/// </summary>
		public void OnEventTimeType(int type)
		{
			// type is used directly as an index into PropertySelectTime.TimeTypeNames; the label
			// stays empty until the first call.
			labelResultTimeType.Text = PropertySelectTime.TimeTypeNames[type];
		}
	}
}
