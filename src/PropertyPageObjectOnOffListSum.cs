using System;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The on/off list-sum page: the list page's row, for the list's sums.
	/// </summary>
	public class PropertyPageObjectOnOffListSum : PropertyPageObjectOnOffList
	{
		public PropertyPageObjectOnOffListSum()
		{
			this.Name = "PropertyPageObjectOnOffListSum";
			this.Text = "On/Off List Sum";
		}

		public void SetItem(OBJECT_DI_ONOFF_LIST_SUM obj)
		{
			numericUpDownIndex.Value = obj.index;
		}

		public void GetItem(OBJECT_DI_ONOFF_LIST_SUM obj)
		{
			obj.index = (int)numericUpDownIndex.Value;
		}
	}
}
