using System;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The analog minute-list page: the minute-list page's interval and row, for an analog tag.
	/// </summary>
	public class PropertyPageObjectAiMinList : PropertyPageObjectEtcMinList
	{
		public PropertyPageObjectAiMinList()
		{
			this.Name = "PropertyPageObjectAiMinList";
		}

		public void SetItem(OBJECT_AI_MIN_LIST obj)
		{
			numericUpDownInterval.Value = obj.interval;
			numericUpDownIndex.Value = obj.index;
		}

		public void GetItem(OBJECT_AI_MIN_LIST obj)
		{
			obj.interval = (int)numericUpDownInterval.Value;
			obj.index = (int)numericUpDownIndex.Value;
		}
	}
}
