// Stand-in for the maker's AutoLib library, which is not part of this project: only the members
// that the report module calls, written from those calls.
using System;
using System.Collections;
using System.Drawing;
using System.IO;

namespace AutoLib
{
	public class SafeException
	{
		/// <summary>
		/// Draws the string into the rectangle. A drawing error (a font GDI+ cannot use, a broken
		/// graphics context) is swallowed, so the rest of the paint goes on.
		/// </summary>
		public static void SafeDrawString(Graphics g, string text, Font font, Brush brush, RectangleF rect, StringFormat format)
		{
			try {
				g.DrawString(text, font, brush, rect, format);
			}
			catch(Exception) {
			}
		}
	}

	/// <summary>
	/// Stand-in for the automation host's tag database, which the report reads and which is not
	/// here: it reads tags.txt beside the program, lines "KIND NAME" with KIND one of AI, DI, ST, VAR.
	/// </summary>
	public class TagDatabase
	{
		public static string[] GetTagNames(string kind)
		{
			ArrayList names = new ArrayList();
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tags.txt");

			foreach(string line in File.ReadAllLines(path)) {
				string[] parts = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if(parts.Length == 2 && parts[0] == kind) names.Add(parts[1]);
			}
			return (string[])names.ToArray(typeof(string));
		}
	}
}
