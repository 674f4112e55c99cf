// Stand-in for the maker's ReportBasicLib library, which is not part of this project: the report's
// drawing and formula types and the formula codec, only the members the report module calls,
// written from those calls.
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using NetTools;

namespace ReportBasicLib
{
	public enum EnumDrawType { DRAW_LINE, DRAW_TEXT };
	public enum EnumPointType { TWO, RECT };
	public enum EnumConner { LEFT_TOP, RIGHT_TOP, LEFT_BOTTOM, RIGHT_BOTTOM, MOVE };

	/// <summary>
	/// A report: its header and footer, paper colour, tables, and the selected cell (table, row,
	/// column; -1 when nothing is selected).
	/// </summary>
	public class REPORT_STRUCT
	{
		public HEAD_FOOT_STRUCT header = new HEAD_FOOT_STRUCT();
		public HEAD_FOOT_STRUCT footer = new HEAD_FOOT_STRUCT();
		public Color lColorPaper = Color.White;
		public ArrayList tables = new ArrayList();
		public int nSelectedTable = -1;
		public int nSelectedRow = -1;
		public int nSelectedCol = -1;
	}

	/// <summary>
	/// One table: the width of each column and the text of each cell, [row, column].
	/// </summary>
	public class TABLE_STRUCT
	{
		public int[] columnWidth;
		public string[,] cellText;
	}

	public class HEAD_FOOT_STRUCT
	{
		public ArrayList blockObject = new ArrayList();
		public int height;
	}

	public class DRAW_ONE_OBJECT
	{
		public EnumDrawType type;
		public object p;
	}

	public class DRAW_OBJECT_LINE
	{
		public int x1, y1, x2, y2;
		public Color color;
		public int thick;
		public int style;
	}

	public class DRAW_OBJECT_TEXT
	{
		public int x1, y1, x2, y2;
		public string fontName;
		public float fontSize;
		public FontStyle fontStyle;
		public Color color;
		public string text;
		public int align;
	}

	public enum EnumCommand
	{
		UNKNOWN,
		AI_CURR, AI_NEXT, AI_MIN, AI_MAX, AI_AVG, AI_SUM, AI_HI_LALL, AI_HI_LALL_TIME,
		AI_MULTI_MIN, AI_MULTI_MAX, AI_MULTI_AVG, AI_MULTI_SUM, AI_MULTI_HI_LALL,
		AI_ALARM, AI_MIN_LIST, AI_BREAK_MOMENT_TIME, AI_BREAK_UP_MOMENT_TIME,
		AI_BREAK_MAX_SUM_TIME, AI_BREAK_UP_MAX_SUM_TIME,
		DI_CURR, DI_NEXT, DI_HI, DI_LO, DI_MULTI_UP_ON_CNT, DI_MULTI_UP_OFF_CNT, DI_MULTI_DN_ON_CNT,
		DI_BREAK_ON_TIME, DI_BREAK_OFF_TIME, DI_ALARM,
		ONOFF_LIST, ONOFF_LIST_SUM, ONOFF_LIST_SUM_TIME,
		ETC_MULTI_COUNT, ETC_MIN_LIST, ETC_DATABASE, ST_VAR, ST_CURR
	};

	/// <summary>
	/// A time range: type is the index in the time page's list (Minute, Hour, Day, Month).
	/// </summary>
	public class OBJECT_TIME
	{
		public int type;
		public int from;
		public int to;
	}

	/// <summary>
	/// What every formula object has: the command it was read with, written back unchanged.
	/// </summary>
	public class OBJECT_COMMAND
	{
		public EnumCommand command;
	}

	public class OBJECT_AI_CURR : OBJECT_COMMAND { public string tag; }
	public class OBJECT_DI_CURR : OBJECT_COMMAND { public string tag; }
	public class OBJECT_ST_CURR : OBJECT_COMMAND { public string tag; }
	public class OBJECT_AI_ONE_DATA : OBJECT_COMMAND { public string tag; public OBJECT_TIME time; }
	public class OBJECT_AI_MULTI_DATA : OBJECT_COMMAND { public string tag; public OBJECT_TIME time; }
	public class OBJECT_DI_ONE_DATA : OBJECT_COMMAND { public string tag; public OBJECT_TIME time; }
	public class OBJECT_DI_MULTI_DATA : OBJECT_COMMAND { public string tag; public OBJECT_TIME time; }
	public class OBJECT_ALARM : OBJECT_COMMAND { public string tag; public OBJECT_TIME time; public int index; }
	public class OBJECT_AI_MIN_LIST : OBJECT_COMMAND { public string tag; public int interval; public int index; }
	public class OBJECT_MOMENT_DATA : OBJECT_COMMAND { public string tag; public OBJECT_TIME time; public double limit; public int index; }
	public class OBJECT_AI_MAX_SUM : OBJECT_COMMAND { public string tag; public OBJECT_TIME time; public double limit; }
	public class OBJECT_DI_ONOFF_LIST : OBJECT_COMMAND { public string tag; public OBJECT_TIME time; public int index; }
	public class OBJECT_DI_ONOFF_LIST_SUM : OBJECT_COMMAND { public string tag; public OBJECT_TIME time; public int index; }
	public class OBJECT_ETC_MULTI_COUNT : OBJECT_COMMAND { public OBJECT_TIME time; }
	public class OBJECT_ETC_MIN_LIST : OBJECT_COMMAND { public int interval; public int index; }
	public class OBJECT_ETC_DATABASE : OBJECT_COMMAND { public string table; public string field; }
	public class OBJECT_ETC_STRING_VAR : OBJECT_COMMAND { public string var; }

	public class ReportLib
	{
		private static readonly string[] descriptions = {
			"Unknown",
			"Analog Current Value", "Analog Next Value", "Analog Minimum", "Analog Maximum",
			"Analog Average", "Analog Sum", "Analog High Limit Alarms", "Analog High Limit Alarm Time",
			"Analog Multi Minimum", "Analog Multi Maximum", "Analog Multi Average", "Analog Multi Sum",
			"Analog Multi High Limit Alarms",
			"Analog Alarm", "Analog Minute List", "Analog Break Moment Time", "Analog Break Up Moment Time",
			"Analog Break Max Sum Time", "Analog Break Up Max Sum Time",
			"Digital Current Value", "Digital Next Value", "Digital High", "Digital Low",
			"Digital Multi Up On Count", "Digital Multi Up Off Count", "Digital Multi Down On Count",
			"Digital Break On Time", "Digital Break Off Time", "Digital Alarm",
			"On/Off List", "On/Off List Sum", "On/Off List Sum Time",
			"Multi Count", "Minute List", "Database", "String Variable", "String Current Value"
		};

		/// <summary>
		/// The command named exactly (case and all); UNKNOWN for any other name.
		/// </summary>
		public static EnumCommand ChangeCommandStringToId(string name)
		{
			if(Enum.IsDefined(typeof(EnumCommand), name)) return (EnumCommand)Enum.Parse(typeof(EnumCommand), name);
			return EnumCommand.UNKNOWN;
		}

		public static void ChangeCommandIdToDes(out string des, EnumCommand id)
		{
			des = descriptions[(int)id];
		}

		// The object's own fields in the order they are declared, which is their order in the formula.
		private static FieldInfo[] FormulaFields(object obj)
		{
			return obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
				.OrderBy(field => field.MetadataToken).ToArray();
		}

		/// <summary>
		/// Reads "=NAME,block,block,..." into obj: the command, then each field from its block, a
		/// time from three blocks (type, from, to). A missing block reads as empty or zero.
		/// </summary>
		public static void ObjectStringToStruct<T>(ref T obj, string str) where T : OBJECT_COMMAND
		{
			CommaBlockString commaBlock = new CommaBlockString();
			string block = "";
			commaBlock.Set(str);
			commaBlock.GetString(ref block);
			obj.command = ChangeCommandStringToId(block.Substring(1));

			foreach(FieldInfo field in FormulaFields(obj)) {
				if(field.FieldType == typeof(OBJECT_TIME)) {
					OBJECT_TIME time = new OBJECT_TIME();
					time.type = ReadInt(commaBlock);
					time.from = ReadInt(commaBlock);
					time.to = ReadInt(commaBlock);
					field.SetValue(obj, time);
				}
				else if(field.FieldType == typeof(int)) field.SetValue(obj, ReadInt(commaBlock));
				else if(field.FieldType == typeof(double)) {
					double value;
					double.TryParse(Read(commaBlock), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
					field.SetValue(obj, value);
				}
				else field.SetValue(obj, Read(commaBlock));
			}
		}

		/// <summary>
		/// Writes obj back as "=NAME,block,block,...", NAME being the command it was read with.
		/// </summary>
		public static void ObjectStructToString(ref string str, OBJECT_COMMAND obj)
		{
			str = "=" + obj.command;
			foreach(FieldInfo field in FormulaFields(obj)) {
				object value = field.GetValue(obj);
				OBJECT_TIME time = value as OBJECT_TIME;
				if(time != null) str += "," + time.type + "," + time.from + "," + time.to;
				else str += "," + Convert.ToString(value, CultureInfo.InvariantCulture);
			}
		}

		private static string Read(CommaBlockString commaBlock)
		{
			string block = "";
			commaBlock.GetString(ref block);
			return block;
		}

		private static int ReadInt(CommaBlockString commaBlock)
		{
			int value;
			int.TryParse(Read(commaBlock), out value);
			return value;
		}
	}
}
