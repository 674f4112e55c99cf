using System;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// Measures of a report's printed page.
	/// </summary>
	public class ReportPrint
	{
		/// <summary>
		/// The total column width of the widest table, which is the printable width of the page.
		/// </summary>
		public static int GetMaxTableWidth(REPORT_STRUCT report)
		{
			int max_table_width = 0;

			foreach(TABLE_STRUCT table in report.tables) {
				int table_width = 0;
				foreach(int column_width in table.columnWidth) table_width += column_width;
				if(table_width > max_table_width) max_table_width = table_width;
			}
			return max_table_width;
		}
	}
}
