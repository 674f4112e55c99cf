using System;
using System.Collections;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The designer's window of one report: it holds the report, its change flag and its undo list,
	/// and shows the selected cell's text.
	/// </summary>
	public class FormReportChild : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelCellInfo;
		private REPORT_STRUCT reportStruct;
		public bool bChangeFlag = false;
		public ArrayList undoList = new ArrayList();

		public FormReportChild(REPORT_STRUCT report)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			this.reportStruct = report;
			DrawCellInfo(report);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelCellInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelCellInfo
			// 
			this.labelCellInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelCellInfo.Name = "labelCellInfo";
			this.labelCellInfo.Size = new System.Drawing.Size(480, 24);
			// 
			// FormReportChild
			// 
			this.ClientSize = new System.Drawing.Size(480, 320);
			this.Controls.Add(this.labelCellInfo);
			this.Name = "FormReportChild";
			this.Text = "Report";
			this.ResumeLayout(false);
		}
		#endregion

		public REPORT_STRUCT GetReportStruct()
		{
			return reportStruct;
		}

		public void SetChangeFlag()
		{
			bChangeFlag = true;
		}

		/// <summary>
		/// Shows the selected cell's text.
		/// </summary>
		public void DrawCellInfo(REPORT_STRUCT report)
		{
			string str = "";
			SelectedCell.SelectedCellGetText(report, ref str);
			labelCellInfo.Text = str;
		}
	}
}
