using System;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The text of the report's selected cell. With no valid selection nothing is read or written.
	/// </summary>
	public class SelectedCell
	{
		/// <summary>
		/// Puts the selected cell's text in str. str keeps its value when no cell is selected or
		/// the cell holds no text.
		/// </summary>
		public static void SelectedCellGetText(REPORT_STRUCT report, ref string str)
		{
			TABLE_STRUCT table = GetSelectedTable(report);
			if(table != null && table.cellText[report.nSelectedRow, report.nSelectedCol] != null) {
				str = table.cellText[report.nSelectedRow, report.nSelectedCol];
			}
		}

		public static void SelectedCellSetText(REPORT_STRUCT report, string str)
		{
			TABLE_STRUCT table = GetSelectedTable(report);
			if(table != null) table.cellText[report.nSelectedRow, report.nSelectedCol] = str;
		}

		/// <summary>
		/// The table of the selected cell, or null unless table, row and column are all in range.
		/// </summary>
		private static TABLE_STRUCT GetSelectedTable(REPORT_STRUCT report)
		{
			if(report.nSelectedTable < 0 || report.nSelectedTable >= report.tables.Count) return null;
			TABLE_STRUCT table = (TABLE_STRUCT)report.tables[report.nSelectedTable];
			if(report.nSelectedRow < 0 || report.nSelectedRow >= table.cellText.GetLength(0)) return null;
			if(report.nSelectedCol < 0 || report.nSelectedCol >= table.cellText.GetLength(1)) return null;
			return table;
		}
	}
}
