using System;
using System.Collections;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The undo history of a report window.
	/// </summary>
	public class ReportEditorUndo
	{
		/// <summary>
		/// One undo step: its label and the cell texts of every table as they were before the change.
		/// </summary>
		public class UNDO_STEP
		{
			public string label;
			public ArrayList cellText = new ArrayList();
		}

		/// <summary>
		/// Adds a step to the form's undo list. It is called before the change is made, so the
		/// copy holds the texts the step goes back to.
		/// </summary>
		public static void UndoSave(FormReportChild form, string label)
		{
			UNDO_STEP step = new UNDO_STEP();
			step.label = label;
			foreach(TABLE_STRUCT table in form.GetReportStruct().tables) {
				step.cellText.Add(table.cellText.Clone());
			}
			form.undoList.Add(step);
		}
	}
}
