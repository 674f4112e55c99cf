// Stand-in for the maker's NetTools library, which is not part of this project: only the members
// that the report module calls, written from those calls.
using System;
using System.Drawing;
using System.Globalization;

namespace NetTools
{
	public class Tools
	{
		public static bool IsLangKorean()
		{
			return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ko";
		}

		public static bool IsLangJapanese()
		{
			return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja";
		}

		public static bool IsLangChinese()
		{
			return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh";
		}

		public static void Temp(ref int a, ref int b)
		{
			int temp = a;
			a = b;
			b = temp;
		}
	}

	public class DrawClass
	{
		public static void gcls(Graphics g, Rectangle rect, Color color)
		{
			using(SolidBrush brush = new SolidBrush(color)) g.FillRectangle(brush, rect);
		}

		public static void gcls(Graphics g, int x1, int y1, int x2, int y2, Color color)
		{
			gcls(g, new Rectangle(x1, y1, x2 - x1, y2 - y1), color);
		}
	}

	/// <summary>
	/// Walks a comma-separated string block by block: Set the string, then each GetString hands
	/// back the next block. Past the last block it gives an empty string and returns false.
	/// </summary>
	public class CommaBlockString
	{
		private string[] blocks = new string[0];
		private int next = 0;

		public void Set(string str)
		{
			blocks = str.Split(',');
			next = 0;
		}

		public bool GetString(ref string str)
		{
			if(next >= blocks.Length) {
				str = "";
				return false;
			}
			str = blocks[next++];
			return true;
		}
	}
}
