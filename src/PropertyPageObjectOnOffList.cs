using System;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The on/off list page: which row of the list of on and off times the cell shows. It is the
	/// alarm page's row under its own caption.
	/// </summary>
	public class PropertyPageObjectOnOffList : PropertyPageObjectAlarm
	{
		public PropertyPageObjectOnOffList()
		{
			this.labelIndex.Text = "List row";
			this.Name = "PropertyPageObjectOnOffList";
			this.Text = "On/Off List";
		}

		public void SetItem(OBJECT_DI_ONOFF_LIST obj)
		{
			numericUpDownIndex.Value = obj.index;
		}

		public void GetItem(OBJECT_DI_ONOFF_LIST obj)
		{
			obj.index = (int)numericUpDownIndex.Value;
		}
	}
}
