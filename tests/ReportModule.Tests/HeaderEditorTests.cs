/*
 * Checks the header and footer editor form by calling its private paint, mouse, toolbar and menu
 * handlers through the Driver helpers, then reading both the report it edits in place and the
 * editor's private selection fields. Each test gets a new report and editor from the constructor,
 * because xUnit builds one class instance per test. Modal property, colour and font dialogs are
 * answered with Driver.Drive while the handler that opened them is still waiting.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ReportBasicLib;
using Xunit;
using static ReportModule.Tests.Driver;

namespace ReportModule.Tests
{
	public class HeaderEditorTests
	{
		REPORT_STRUCT report = new REPORT_STRUCT();
		FormHeaderEditor editor;

		// Tables 300 and 480 wide; a 60 high header with a line (10,50)-(470,50) and a text box
		// (10,10)-(250,40), both drawn in a colour and font the dialogs are seen to change.
		public HeaderEditorTests()
		{
			report.lColorPaper = Color.Ivory;
			report.tables.Add(new TABLE_STRUCT { columnWidth = new int[] { 100, 200 } });
			report.tables.Add(new TABLE_STRUCT { columnWidth = new int[] { 240, 240 } });
			report.header.height = 60;
			report.footer.height = 40;
			Add(EnumDrawType.DRAW_LINE, new DRAW_OBJECT_LINE { x1 = 10, y1 = 50, x2 = 470, y2 = 50, thick = 2, color = Color.Black });
			Add(EnumDrawType.DRAW_TEXT, new DRAW_OBJECT_TEXT { x1 = 10, y1 = 10, x2 = 250, y2 = 40, text = "Title", fontName = "Arial", fontSize = 12, fontStyle = FontStyle.Bold, color = Color.Navy });
			// Section index 0 titles the window as the header editor, and 1 as the footer editor,
			// as the first test shows.
			editor = new FormHeaderEditor(report, 0);
		}

		/// <summary>
		/// Items keep their order of addition: the line is at index 0, the text box at 1, and
		/// anything added later starts at 2.
		/// </summary>
		void Add(EnumDrawType type, object p)
		{
			report.header.blockObject.Add(new DRAW_ONE_OBJECT { type = type, p = p });
		}

		object Item(int pos)
		{
			return ((DRAW_ONE_OBJECT)report.header.blockObject[pos]).p;
		}

		DRAW_OBJECT_TEXT Text => (DRAW_OBJECT_TEXT)Item(1);

		/// <summary>
		/// Raises the named handler as a single left-button press with the editor as sender, the
		/// same arguments a real click delivers.
		/// </summary>
		void Mouse(string handler, int x, int y)
		{
			Call(editor, handler, editor, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}

		/// <summary>
		/// There is no move between press and release, so the line tool gets a zero-length drag and
		/// the move tool only selects.
		/// </summary>
		void Click(int x, int y)
		{
			Mouse("panelEditor_MouseDown", x, y);
			Mouse("panelEditor_MouseUp", x, y);
		}

		/// <summary>
		/// Exactly one move event lands on the end point, so the whole drag offset arrives in a
		/// single step.
		/// </summary>
		void Drag(int x1, int y1, int x2, int y2)
		{
			Mouse("panelEditor_MouseDown", x1, y1);
			Mouse("panelEditor_MouseMove", x2, y2);
			Mouse("panelEditor_MouseUp", x2, y2);
		}

		/// <summary>
		/// Looks up the toolbar button field by name and passes it to the shared toolbar click
		/// handler.
		/// </summary>
		void Tool(string button)
		{
			Call(editor, "toolBar1_ButtonClick", editor, new ToolBarButtonClickEventArgs(Get<ToolBarButton>(editor, button)));
		}

		/// <summary>
		/// The position is checked together with the selection flag, so a position left over from
		/// an earlier selection doesn't count once the flag is cleared.
		/// </summary>
		bool Selected(int pos)
		{
			return Get<bool>(editor, "bSelectFlag") && Get<int>(editor, "nSelectPos") == pos;
		}

		void AssertBackToMove()
		{
			Assert.True(Get<ToolBarButton>(editor, "toolBarButtonToolMove").Pushed);
			Assert.False(Get<ToolBarButton>(editor, "toolBarButtonToolLine").Pushed);
		}

		[Fact]
		public void Open_TitlesTheWindowAndPaintsThePaperOverThePrintableArea()
		{
			Assert.Equal("Header Editor", editor.Text);
			Assert.Equal("Footer Editor", new FormHeaderEditor(report, 1).Text);

			// The bitmap is larger than the printable area, so the grey margin outside the paper
			// can also be sampled.
			Bitmap bitmap = new Bitmap(600, 100);
			using(Graphics g = Graphics.FromImage(bitmap)) {
				Panel panel = Get<Panel>(editor, "panelEditor");
				panel.Size = bitmap.Size;
				Call(editor, "panelEditor_Paint", panel, new PaintEventArgs(g, panel.ClientRectangle));
			}
			// The paper is 480 wide, from the wider table (240+240 against 100+200), and 60 high.
			// So (478,58) is paper, (482,20) and (20,62) are margin, and (200,50) lies on the
			// line.
			Assert.Equal(Color.Ivory.ToArgb(), bitmap.GetPixel(478, 58).ToArgb());
			Assert.Equal(Color.DarkGray.ToArgb(), bitmap.GetPixel(482, 20).ToArgb());
			Assert.Equal(Color.DarkGray.ToArgb(), bitmap.GetPixel(20, 62).ToArgb());
			Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(200, 50).ToArgb());
		}

		[Fact]
		public void KoreanUiCulture_GivesTheKoreanTitle()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko-KR");
			try {
				Assert.Equal("머리글 편집", new FormHeaderEditor(report, 0).Text);
			}
			finally {
				// The culture is restored even if the check fails, because tests share the thread
				// and run one at a time.
				Thread.CurrentThread.CurrentUICulture = culture;
			}
		}

		[Fact]
		public void LineTool_AddsTheDraggedLineSelectedAndGoesBackToMove()
		{
			Tool("toolBarButtonToolLine");
			Drag(100, 70, 150, 90);

			// The dragged line becomes the third item, with the press point as its first end and
			// the release point as its second.
			DRAW_OBJECT_LINE line = (DRAW_OBJECT_LINE)Item(2);
			Assert.Equal(new[] { 100, 70, 150, 90 }, new[] { line.x1, line.y1, line.x2, line.y2 });
			Assert.True(Selected(2));
			AssertBackToMove();
		}

		[Fact]
		public void LineTool_PressAndReleaseAtOnePointAddsNothing()
		{
			Tool("toolBarButtonToolLine");
			Click(100, 70);

			Assert.Equal(2, report.header.blockObject.Count);
		}

		[Fact]
		public void TextTool_PlacesADefaultBoxAtTheClick()
		{
			Tool("toolBarButtonToolText");
			// A text box is placed by the press alone, with a default size of 100 by 30 whose
			// top-left is the press point.
			Mouse("panelEditor_MouseDown", 20, 40);

			DRAW_OBJECT_TEXT text = (DRAW_OBJECT_TEXT)Item(2);
			Assert.Equal(new[] { 20, 40, 120, 70 }, new[] { text.x1, text.y1, text.x2, text.y2 });
			Assert.Equal("Text", text.text);
			Assert.True(Selected(2));
			AssertBackToMove();
		}

		[Fact]
		public void MoveTool_SelectsThenDragsTheItemAndEmptyPaperClearsTheSelection()
		{
			Click(100, 25);
			Assert.True(Selected(1));
			Assert.Equal(10, Text.x1);

			// A drag by (+10,+5) inside the selected box moves all four coordinates:
			// (10,10)-(250,40) becomes (20,15)-(260,45).
			Drag(100, 25, 110, 30);
			Assert.Equal(new[] { 20, 15, 260, 45 }, new[] { Text.x1, Text.y1, Text.x2, Text.y2 });

			// (400,58) is 8 below the line at y 50 and below the text box, so nothing is hit.
			Click(400, 58);
			Assert.False(Get<bool>(editor, "bSelectFlag"));
		}

		[Fact]
		public void HitTest_TakesAThreePixelMarginAroundTheOrderedBounds()
		{
			// (253,43) is 3 beyond the box's (250,40) corner and still hits it, while (254,25) is
			// 4 past x2 and misses.
			Click(253, 43);
			Assert.True(Selected(1));
			Click(254, 25);
			Assert.False(Get<bool>(editor, "bSelectFlag"));

			// A line drawn right to left, from (550,60) to (520,80), is hit at (517,57).
			Add(EnumDrawType.DRAW_LINE, new DRAW_OBJECT_LINE { x1 = 550, y1 = 60, x2 = 520, y2 = 80 });
			Click(517, 57);
			Assert.True(Selected(2));
		}

		[Theory]
		[InlineData(10, 10, 15, 15, 250, 40)]
		[InlineData(250, 10, 10, 15, 255, 40)]
		[InlineData(10, 40, 15, 10, 250, 45)]
		[InlineData(250, 40, 10, 10, 255, 45)]
		public void CornerHandle_DragsOnlyItsCorner(int x, int y, int x1, int y1, int x2, int y2)
		{
			// The box must be selected first; then the drag starts on one of its corners and only
			// that corner moves. For example, (250,10) changes x2 to 255 and y1 to 15.
			Click(100, 25);
			Drag(x, y, x + 5, y + 5);

			Assert.Equal(new[] { x1, y1, x2, y2 }, new[] { Text.x1, Text.y1, Text.x2, Text.y2 });
		}

		[Fact]
		public void Properties_EditTheTextOnOkOnlyAndTheLineThickness()
		{
			Click(100, 25);
			// Cancel must leave the text unchanged, even though the dialog's box was edited.
			Driver.Drive<DialogHeadToolText>(() => Call(editor, "panelEditor_DoubleClick", editor, EventArgs.Empty), dlg => {
				dlg.textBox.Text = "Dropped";
				dlg.DialogResult = DialogResult.Cancel;
			});
			Assert.Equal("Title", Text.text);
			Assert.True(Driver.Drive<DialogHeadToolText>(() => Call(editor, "panelEditor_DoubleClick", editor, EventArgs.Empty), dlg => {
				Assert.Equal("Title", dlg.textBox.Text);
				dlg.textBox.Text = "Monthly";
				dlg.DialogResult = DialogResult.OK;
			}));
			Assert.Equal("Monthly", Text.text);

			// (200,50) is on the line and outside the box's bounds widened by 3, so this selects
			// the line rather than the text.
			Click(200, 50);
			Driver.Drive<DialogHeadToolLine>(() => Get<MenuItem>(editor, "menuItemProperty").PerformClick(), dlg => {
				Find<NumericUpDown>(dlg, "numericUpDownThick").Value = 4;
				dlg.DialogResult = DialogResult.OK;
			});
			Assert.Equal(4, ((DRAW_OBJECT_LINE)Item(0)).thick);
		}

		[Fact]
		public void Toolbar_SetsTheSelectedTextsColourFontAndAlignment()
		{
			Click(100, 25);
			Tool("toolBarButtonAlignCenter");
			Assert.Equal(1, Text.align);
			Tool("toolBarButtonAlignRight");
			Assert.Equal(2, Text.align);

			Driver.Drive(() => Tool("toolBarButtonTextColor"), form => form.Text == "Color", form => {
				// Clicks the swatch at index 5 of the colour dialog's base grid, which the
				// assertion below expects to be white.
				Control color = form.Controls.Cast<Control>().First(c => c.GetType().Name == "BaseColorControl").Controls[5];
				color.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(color, new object[] { EventArgs.Empty });
				form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
			});
			Assert.Equal(Color.White.ToArgb(), Text.color.ToArgb());

			Driver.Drive(() => Tool("toolBarButtonFont"), form => form.Text == "Font", form => {
				// The size list opens at 12, the current size, so choosing 14 changes only the
				// size and leaves the style bold.
				ListBox size = form.Controls.OfType<ListBox>().First(l => l.Text == "12");
				size.SelectedItem = size.Items.Cast<object>().First(o => o.ToString() == "14");
				form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
			});
			Assert.Equal(14, Text.fontSize);
			Assert.Equal(FontStyle.Bold, Text.fontStyle);
		}

		[Fact]
		public void Menu_DeletesTheSelectedItemAndClosesTheWindow()
		{
			// The form is shown non-modally, so closing it disposes it, which the final assertion
			// checks.
			editor.Show();
			Click(200, 50);
			Get<MenuItem>(editor, "menuItemDelete").PerformClick();

			Assert.IsType<DRAW_OBJECT_TEXT>(((DRAW_ONE_OBJECT)Assert.Single(report.header.blockObject)).p);
			Assert.False(Get<bool>(editor, "bSelectFlag"));

			Get<MenuItem>(editor, "menuItemClose").PerformClick();
			Assert.True(editor.IsDisposed);
		}
	}
}
