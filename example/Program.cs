/*
 * Picks a window from the command line, runs it on a report built in code, then prints the
 * report's resulting state. "header" or "footer" opens the header editor modally and lists that
 * block's items; "cell TEXT" writes TEXT into a selected cell, passes a shown report window to the
 * property editor, closes it and prints the cell, the change flag and the undo labels.
 */
using System;
using System.Drawing;
using ReportBasicLib;
using ReportModule;

namespace ReportModuleExample
{
	/// <summary>
	/// Does the report designer's part: builds a report in code, opens one of the module's windows
	/// on it, and prints what the window left in the report.
	/// </summary>
	class Program
	{
		/// <summary>
		/// Windows Forms windows and dialogs need the main thread in a single-threaded apartment.
		/// </summary>
		[STAThread]
		static int Main(string[] args)
		{
			REPORT_STRUCT report = BuildReport();

			if(args.Length == 1 && (args[0] == "header" || args[0] == "footer")) {
				// 0 picks the header and 1 the footer; the same value chooses which block is
				// printed afterwards.
				SByte head_foot = (SByte)(args[0] == "header" ? 0 : 1);
				// ShowDialog returns only when the editor closes, so the printout below sees its
				// edits.
				new FormHeaderEditor(report, head_foot).ShowDialog();
				PrintItems(head_foot == 0 ? report.header : report.footer);
				return 0;
			}
			if(args.Length == 2 && args[0] == "cell") {
				// The selection fields are set first because the set and get calls below take only
				// the report and the text.
				report.nSelectedTable = 1;
				report.nSelectedRow = 1;
				report.nSelectedCol = 1;
				SelectedCell.SelectedCellSetText(report, args[1]);
				FormReportChild form = new FormReportChild(report);
				form.Show();
				ReportEditorProperty.ChangeProperty(form);
				form.Close();

				// The string must be assigned before it can be passed by ref.
				string str = "";
				SelectedCell.SelectedCellGetText(report, ref str);
				Console.WriteLine("cell: " + str);
				Console.WriteLine("changed: " + form.bChangeFlag);
				foreach(ReportEditorUndo.UNDO_STEP step in form.undoList) Console.WriteLine("undo: " + step.label);
				return 0;
			}
			// Any other argument count or word, including none, ends here with exit code 1.
			Console.Error.WriteLine("usage: ReportModuleExample header | footer | cell TEXT");
			return 1;
		}

		/// <summary>
		/// Two tables, 300 and 480 wide, so the page is 480 wide; a 60 high header that already
		/// holds a line and a text box, and a 40 high footer.
		/// </summary>
		static REPORT_STRUCT BuildReport()
		{
			REPORT_STRUCT report = new REPORT_STRUCT();
			report.lColorPaper = Color.Ivory;
			report.tables.Add(NewTable(new int[] { 80, 120, 100 }, new string[,] { { "Tag", "Value", "Unit" }, { "Level", "=AI_CURR,TANK_LEVEL", "m" } }));
			report.tables.Add(NewTable(new int[] { 150, 150, 120, 60 }, new string[,] { { "Hour", "Average", "Maximum", "Pump" }, { "0-23", "=AI_AVG,TANK_LEVEL,1,0,23", "=AI_MAX,TANK_LEVEL,1,0,23", "=DI_CURR,PUMP_RUN" } }));
			report.header.height = 60;
			report.footer.height = 40;

			// A 2-thick line at y 50, from x 10 to 470, inside the 60 high header and the 480 wide
			// page.
			DRAW_OBJECT_LINE line = new DRAW_OBJECT_LINE();
			line.x1 = 10;
			line.y1 = 50;
			line.x2 = 470;
			line.y2 = 50;
			line.color = Color.Black;
			line.thick = 2;
			line.style = 1;
			AddItem(report.header, EnumDrawType.DRAW_LINE, line);

			DRAW_OBJECT_TEXT text = new DRAW_OBJECT_TEXT();
			text.x1 = 10;
			text.y1 = 10;
			text.x2 = 250;
			text.y2 = 40;
			text.fontName = "Arial";
			text.fontSize = 12;
			text.fontStyle = FontStyle.Bold;
			text.color = Color.Navy;
			text.text = "Daily Tank Report";
			AddItem(report.header, EnumDrawType.DRAW_TEXT, text);
			return report;
		}

		static TABLE_STRUCT NewTable(int[] column_width, string[,] cell_text)
		{
			TABLE_STRUCT table = new TABLE_STRUCT();
			table.columnWidth = column_width;
			table.cellText = cell_text;
			return table;
		}

		/// <summary>
		/// PrintItems chooses its cast from type, so type must match the object stored in p.
		/// </summary>
		static void AddItem(HEAD_FOOT_STRUCT head_foot, EnumDrawType type, object p)
		{
			DRAW_ONE_OBJECT item = new DRAW_ONE_OBJECT();
			item.type = type;
			item.p = p;
			head_foot.blockObject.Add(item);
		}

		static void PrintItems(HEAD_FOOT_STRUCT head_foot)
		{
			foreach(DRAW_ONE_OBJECT item in head_foot.blockObject) {
				if(item.type == EnumDrawType.DRAW_LINE) {
					DRAW_OBJECT_LINE line = (DRAW_OBJECT_LINE)item.p;
					Console.WriteLine("LINE ({0},{1})-({2},{3}) thick {4} color {5}", line.x1, line.y1, line.x2, line.y2, line.thick, line.color.Name);
				}
				else {
					DRAW_OBJECT_TEXT text = (DRAW_OBJECT_TEXT)item.p;
					Console.WriteLine("TEXT ({0},{1})-({2},{3}) \"{4}\" align {5} font {6} {7} {8} color {9}", text.x1, text.y1, text.x2, text.y2, text.text, text.align, text.fontName, text.fontSize, text.fontStyle, text.color.Name);
				}
			}
		}
	}
}
