/*
 * Holds a formula's time range as a settings page: a list picks the time type by its index in
 * TimeTypeNames, and two up-down boxes from 0 to 9999 hold "from" and "to". SetTime fills the
 * controls from an OBJECT_TIME, and GetTime copies them back into one.
 */
using System;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The time page: the time type (an index in TimeTypeNames), "from" and "to". Each change of
	/// the time type, also the one SetTime makes, raises EventListTimeTypeChanged.
	/// </summary>
	public class PropertySelectTime : System.Windows.Forms.Form
	{
		public static readonly string[] TimeTypeNames = { "Minute", "Hour", "Day", "Month" };

		public delegate void OnEventTimeTypeChanged(int type);
		public event OnEventTimeTypeChanged EventListTimeTypeChanged;

		private System.Windows.Forms.Label labelTimeType;
		private System.Windows.Forms.ListBox listBoxTimeType;
		private System.Windows.Forms.Label labelFrom;
		private System.Windows.Forms.NumericUpDown numericUpDownFrom;
		private System.Windows.Forms.Label labelTo;
		private System.Windows.Forms.NumericUpDown numericUpDownTo;
		private bool bUseToDataTime = true;

		public PropertySelectTime()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// Items go in in TimeTypeNames order, so a list index is the same number as
			// OBJECT_TIME.type.
			listBoxTimeType.Items.AddRange(TimeTypeNames);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelTimeType = new System.Windows.Forms.Label();
			this.listBoxTimeType = new System.Windows.Forms.ListBox();
			this.labelFrom = new System.Windows.Forms.Label();
			this.numericUpDownFrom = new System.Windows.Forms.NumericUpDown();
			this.labelTo = new System.Windows.Forms.Label();
			this.numericUpDownTo = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTo)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTimeType
			// 
			this.labelTimeType.Location = new System.Drawing.Point(12, 14);
			this.labelTimeType.Name = "labelTimeType";
			this.labelTimeType.Size = new System.Drawing.Size(60, 20);
			this.labelTimeType.Text = "Type";
			// 
			// listBoxTimeType
			// 
			this.listBoxTimeType.Location = new System.Drawing.Point(80, 12);
			this.listBoxTimeType.Name = "listBoxTimeType";
			this.listBoxTimeType.Size = new System.Drawing.Size(120, 60);
			this.listBoxTimeType.SelectedIndexChanged += new System.EventHandler(this.listBoxTimeType_SelectedIndexChanged);
			// 
			// labelFrom
			// 
			this.labelFrom.Location = new System.Drawing.Point(12, 90);
			this.labelFrom.Name = "labelFrom";
			this.labelFrom.Size = new System.Drawing.Size(60, 20);
			this.labelFrom.Text = "From";
			// 
			// numericUpDownFrom
			// 
			this.numericUpDownFrom.Location = new System.Drawing.Point(80, 88);
			this.numericUpDownFrom.Maximum = new decimal(9999);
			this.numericUpDownFrom.Name = "numericUpDownFrom";
			this.numericUpDownFrom.Size = new System.Drawing.Size(80, 20);
			// 
			// labelTo
			// 
			this.labelTo.Location = new System.Drawing.Point(12, 118);
			this.labelTo.Name = "labelTo";
			this.labelTo.Size = new System.Drawing.Size(60, 20);
			this.labelTo.Text = "To";
			// 
			// numericUpDownTo
			// 
			this.numericUpDownTo.Location = new System.Drawing.Point(80, 116);
			this.numericUpDownTo.Maximum = new decimal(9999);
			this.numericUpDownTo.Name = "numericUpDownTo";
			this.numericUpDownTo.Size = new System.Drawing.Size(80, 20);
			// 
			// PropertySelectTime
			// 
			this.ClientSize = new System.Drawing.Size(376, 210);
			this.Controls.Add(this.labelTimeType);
			this.Controls.Add(this.listBoxTimeType);
			this.Controls.Add(this.labelFrom);
			this.Controls.Add(this.numericUpDownFrom);
			this.Controls.Add(this.labelTo);
			this.Controls.Add(this.numericUpDownTo);
			this.Name = "PropertySelectTime";
			this.Text = "Time";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTo)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// False leaves "to" shown but disabled, for formulas that take only a start time.
		/// </summary>
		public bool UseToDataTime
		{
			get { return bUseToDataTime; }
			set
			{
				bUseToDataTime = value;
				labelTo.Enabled = value;
				numericUpDownTo.Enabled = value;
			}
		}

		public void SetTime(OBJECT_TIME time)
		{
			// A type outside -1 to 3, or a from or to above 9999 or below zero, makes these
			// control setters throw.
			listBoxTimeType.SelectedIndex = time.type;
			numericUpDownFrom.Value = time.from;
			numericUpDownTo.Value = time.to;
		}

		/// <summary>
		/// Fills the caller's object in place. With no type selected, type becomes -1, and the
		/// decimal box values are cast to int.
		/// </summary>
		public void GetTime(OBJECT_TIME time)
		{
			time.type = listBoxTimeType.SelectedIndex;
			time.from = (int)numericUpDownFrom.Value;
			time.to = (int)numericUpDownTo.Value;
		}

		private void listBoxTimeType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Handlers get the index, not the name; it is -1 when the selection is cleared.
			if(EventListTimeTypeChanged != null) EventListTimeTypeChanged(listBoxTimeType.SelectedIndex);
		}
	}
}
