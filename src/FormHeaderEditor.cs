/*
 * Provides an interactive editor for the drawing objects in a report's header or footer, chosen by
 * the constructor flag. The panel's Paint handler redraws the paper area and every line and text
 * object in the selected list. It then overlays handles or a rubber band from the shared drag
 * state. Mouse events are routed by the current tool: the move tool selects, drags or resizes
 * objects through a preview rectangle that is written back only on release, the line tool records
 * a drag and adds a line, and the text tool adds a default text box. Toolbar buttons and menu
 * items change the color, font, alignment, text or thickness of the selected object, or delete it,
 * and then invalidate the panel so the change appears.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AutoLib;
using NetTools;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// Summary description for FormHeaderEditor.
	/// </summary>
	public class FormHeaderEditor : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolBar toolBar1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBarButton toolBarButtonToolMove;
		private System.Windows.Forms.ToolBarButton toolBarButtonToolLine;
		private System.Windows.Forms.ToolBarButton toolBarButtonToolText;
		private System.Windows.Forms.ToolBarButton sep4;
		private System.Windows.Forms.ToolBarButton toolBarButtonTextColor;
		private System.Windows.Forms.ToolBarButton toolBarButtonFont;
		private System.Windows.Forms.ToolBarButton sep7;
		private System.Windows.Forms.ToolBarButton toolBarButtonAlignLeft;
		private System.Windows.Forms.ToolBarButton toolBarButtonAlignCenter;
		private System.Windows.Forms.ToolBarButton toolBarButtonAlignRight;
		private System.Windows.Forms.Panel panelEditor;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItemDelete;
		private System.Windows.Forms.MenuItem menuItemClose;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItemProperty;
		/// <summary>
		/// Report whose header or footer list is edited; every read and write reaches that list
		/// through GetHeadFootStruct.
		/// </summary>
		private REPORT_STRUCT reportEdit;

		/// <summary>
		/// head_foot selects the list: 0 edits the header and any other value edits the footer. The
		/// same value also picks the localized window title.
		/// </summary>
		public FormHeaderEditor(REPORT_STRUCT report, SByte head_foot)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			this.bHeaderFooter = head_foot;
			this.reportEdit = report;

			// Runs after InitializeComponent because the toolbar buttons must exist; nToolNum
			// already holds its field initializer, so the move button shows as pushed.
			PushToolButton();

			if(bHeaderFooter == 0) {
				// The title is chosen from the UI language, with English as the fallback.
				if(Tools.IsLangKorean()) Text = "머리글 편집";
				else if(Tools.IsLangChinese()) Text = "自定义页眉";
				else Text = "Header Editor";
			}
			else {
				if(Tools.IsLangKorean()) Text = "바닥글 편집";
				else if(Tools.IsLangChinese()) Text = "自定义页脚";
				else Text = "Footer Editor";
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container holds the image list and main menu, so they are released only on an
			// explicit dispose and not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHeaderEditor));
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButtonToolMove = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonToolLine = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonToolText = new System.Windows.Forms.ToolBarButton();
			this.sep4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonTextColor = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonFont = new System.Windows.Forms.ToolBarButton();
			this.sep7 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonAlignLeft = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonAlignCenter = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonAlignRight = new System.Windows.Forms.ToolBarButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panelEditor = new System.Windows.Forms.Panel();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemDelete = new System.Windows.Forms.MenuItem();
			this.menuItemProperty = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItemClose = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// toolBar1
			// 
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButtonToolMove,
																						this.toolBarButtonToolLine,
																						this.toolBarButtonToolText,
																						this.sep4,
																						this.toolBarButtonTextColor,
																						this.toolBarButtonFont,
																						this.sep7,
																						this.toolBarButtonAlignLeft,
																						this.toolBarButtonAlignCenter,
																						this.toolBarButtonAlignRight});
			resources.ApplyResources(this.toolBar1, "toolBar1");
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarButtonToolMove
			// 
			resources.ApplyResources(this.toolBarButtonToolMove, "toolBarButtonToolMove");
			this.toolBarButtonToolMove.Name = "toolBarButtonToolMove";
			// 
			// toolBarButtonToolLine
			// 
			resources.ApplyResources(this.toolBarButtonToolLine, "toolBarButtonToolLine");
			this.toolBarButtonToolLine.Name = "toolBarButtonToolLine";
			// 
			// toolBarButtonToolText
			// 
			resources.ApplyResources(this.toolBarButtonToolText, "toolBarButtonToolText");
			this.toolBarButtonToolText.Name = "toolBarButtonToolText";
			// 
			// sep4
			// 
			this.sep4.Name = "sep4";
			this.sep4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonTextColor
			// 
			resources.ApplyResources(this.toolBarButtonTextColor, "toolBarButtonTextColor");
			this.toolBarButtonTextColor.Name = "toolBarButtonTextColor";
			// 
			// toolBarButtonFont
			// 
			resources.ApplyResources(this.toolBarButtonFont, "toolBarButtonFont");
			this.toolBarButtonFont.Name = "toolBarButtonFont";
			// 
			// sep7
			// 
			this.sep7.Name = "sep7";
			this.sep7.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonAlignLeft
			// 
			resources.ApplyResources(this.toolBarButtonAlignLeft, "toolBarButtonAlignLeft");
			this.toolBarButtonAlignLeft.Name = "toolBarButtonAlignLeft";
			// 
			// toolBarButtonAlignCenter
			// 
			resources.ApplyResources(this.toolBarButtonAlignCenter, "toolBarButtonAlignCenter");
			this.toolBarButtonAlignCenter.Name = "toolBarButtonAlignCenter";
			// 
			// toolBarButtonAlignRight
			// 
			resources.ApplyResources(this.toolBarButtonAlignRight, "toolBarButtonAlignRight");
			this.toolBarButtonAlignRight.Name = "toolBarButtonAlignRight";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Silver;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			this.imageList1.Images.SetKeyName(7, "");
			// 
			// panelEditor
			// 
			resources.ApplyResources(this.panelEditor, "panelEditor");
			this.panelEditor.Name = "panelEditor";
			this.panelEditor.DoubleClick += new System.EventHandler(this.panelEditor_DoubleClick);
			this.panelEditor.Paint += new System.Windows.Forms.PaintEventHandler(this.panelEditor_Paint);
			this.panelEditor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelEditor_MouseMove);
			this.panelEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelEditor_MouseDown);
			this.panelEditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelEditor_MouseUp);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemDelete,
																					  this.menuItemProperty,
																					  this.menuItem5,
																					  this.menuItemClose});
			resources.ApplyResources(this.menuItem1, "menuItem1");
			// 
			// menuItemDelete
			// 
			this.menuItemDelete.Index = 0;
			resources.ApplyResources(this.menuItemDelete, "menuItemDelete");
			this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
			// 
			// menuItemProperty
			// 
			this.menuItemProperty.Index = 1;
			resources.ApplyResources(this.menuItemProperty, "menuItemProperty");
			this.menuItemProperty.Click += new System.EventHandler(this.menuItemProperty_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 2;
			resources.ApplyResources(this.menuItem5, "menuItem5");
			// 
			// menuItemClose
			// 
			this.menuItemClose.Index = 3;
			resources.ApplyResources(this.menuItemClose, "menuItemClose");
			this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
			// 
			// FormHeaderEditor
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelEditor);
			this.Controls.Add(this.toolBar1);
			this.Menu = this.mainMenu1;
			this.Name = "FormHeaderEditor";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FormHeaderEditor_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Draws one line object with its own color and width; the pen is created for each call and
		/// released right after drawing.
		/// </summary>
		private void DrawLine(Graphics g, DRAW_OBJECT_LINE obj)
		{
			Pen pen = new Pen(obj.color, obj.thick);

			g.DrawLine(pen, obj.x1, obj.y1, obj.x2, obj.y2);
			pen.Dispose();
		}

		/// <summary>
		/// Draws a text object inside the box from (x1,y1) to (x2,y2), using a font built from its
		/// stored name, size and style. Every GDI object created here is disposed before returning.
		/// </summary>
		private void DrawText(Graphics g, DRAW_OBJECT_TEXT obj)
		{
			Font font;
			StringFormat string_format = new StringFormat();

			font = new Font(obj.fontName, obj.fontSize, obj.fontStyle);
			Rectangle rect = new Rectangle(obj.x1, obj.y1, obj.x2 - obj.x1, obj.y2 - obj.y1);
			// align 0 maps to Near, 1 maps to Center and every other value maps to Far, so
			// SetAlign(2) gives right alignment.
			if(obj.align == 0) string_format.Alignment = StringAlignment.Near;
			else if(obj.align == 1) string_format.Alignment = StringAlignment.Center;
			else string_format.Alignment = StringAlignment.Far;

			SolidBrush brush = new SolidBrush(obj.color);
			SafeException.SafeDrawString(g, obj.text, font, brush, rect, string_format);
			brush.Dispose();
			font.Dispose();
			string_format.Dispose();
		}

		/// <summary>
		/// Returns the header when bHeaderFooter is 0 and the footer for any other value; every
		/// accessor below goes through it, so all edits land in the same list.
		/// </summary>
		private HEAD_FOOT_STRUCT GetHeadFootStruct()
		{
			if(bHeaderFooter == 0) return reportEdit.header;
			else return reportEdit.footer;
		}

		/// <summary>
		/// Copies the stored corners of the object at pos into the ref arguments. For a type other
		/// than line or text, the arguments keep what the caller passed, which is why callers start
		/// them at 0. Values come back as stored, so x1 may exceed x2.
		/// </summary>
		private void GetObjectRect(int pos, ref int x1, ref int y1, ref int x2, ref int y2)
		{
			HEAD_FOOT_STRUCT head_foot_struct = GetHeadFootStruct();
			DRAW_ONE_OBJECT draw_one_object = (DRAW_ONE_OBJECT)head_foot_struct.blockObject[pos];

			if(draw_one_object.type == EnumDrawType.DRAW_LINE) {
				DRAW_OBJECT_LINE draw_object_line = (DRAW_OBJECT_LINE)draw_one_object.p;
				x1 = draw_object_line.x1;
				y1 = draw_object_line.y1;
				x2 = draw_object_line.x2;
				y2 = draw_object_line.y2;
			}
			else if(draw_one_object.type == EnumDrawType.DRAW_TEXT) {
				DRAW_OBJECT_TEXT draw_object_text = (DRAW_OBJECT_TEXT)draw_one_object.p;
				x1 = draw_object_text.x1;
				y1 = draw_object_text.y1;
				x2 = draw_object_text.x2;
				y2 = draw_object_text.y2;
			}
		}

		/// <summary>
		/// Counterpart of GetObjectRect: assigns the four coordinates to the line or text object at
		/// pos and ignores other types. LButtonUpMove uses it to commit a finished drag.
		/// </summary>
		private void SetObjectRect(int pos, int x1, int y1, int x2, int y2)
		{
			HEAD_FOOT_STRUCT head_foot_struct = GetHeadFootStruct();
			DRAW_ONE_OBJECT draw_one_object = (DRAW_ONE_OBJECT)head_foot_struct.blockObject[pos];

			if(draw_one_object.type == EnumDrawType.DRAW_LINE) {
				DRAW_OBJECT_LINE draw_object_line = (DRAW_OBJECT_LINE)draw_one_object.p;
				draw_object_line.x1 = x1;
				draw_object_line.y1 = y1;
				draw_object_line.x2 = x2;
				draw_object_line.y2 = y2;
			}
			else if(draw_one_object.type == EnumDrawType.DRAW_TEXT) {
				DRAW_OBJECT_TEXT draw_object_text = (DRAW_OBJECT_TEXT)draw_one_object.p;
				draw_object_text.x1 = x1;
				draw_object_text.y1 = y1;
				draw_object_text.x2 = x2;
				draw_object_text.y2 = y2;
			}
		}

		/// <summary>
		/// Lines are handled by their two endpoints; every other type is treated as a rectangle
		/// with four corner handles. This choice drives both the handle drawing and the corner hit
		/// test.
		/// </summary>
		private EnumPointType GetPointType(int pos)
		{
			HEAD_FOOT_STRUCT head_foot_struct = GetHeadFootStruct();
			DRAW_ONE_OBJECT draw_one_object = (DRAW_ONE_OBJECT)head_foot_struct.blockObject[pos];

			if(draw_one_object.type == EnumDrawType.DRAW_LINE) return EnumPointType.TWO;
			else return EnumPointType.RECT;
		}

		/// <summary>
		/// Fills a 6 by 6 pixel square centered on (x,y) with a partly transparent blue, used as a
		/// selection handle.
		/// </summary>
		private void XorPoint(Graphics g, int x, int y)
		{
			Rectangle rect = new Rectangle(x - 3, y - 3, 6, 6);
			Brush brush = new SolidBrush(Color.FromArgb(200, 0, 0, 255));

			g.FillRectangle(brush, rect);
			brush.Dispose();
		}

		/// <summary>
		/// When line_flag is set, draws an outline in a 1-pixel black pen: the segment itself for
		/// TWO, or the four box edges for RECT. In every case it then adds handles at the two
		/// endpoints or the four corners.
		/// </summary>
		private void XorRect(Graphics g, int x1, int y1, int x2, int y2, EnumPointType point_type, bool line_flag)
		{
			if(line_flag) {
				Pen pen = new Pen(Color.Black, 1);
			
				if(point_type == EnumPointType.TWO) {
					g.DrawLine(pen, x1, y1, x2, y2);
				}
				else {
					g.DrawLine(pen, x1, y1, x2, y1);
					g.DrawLine(pen, x2, y1, x2, y2);
					g.DrawLine(pen, x2, y2, x1, y2);
					g.DrawLine(pen, x1, y2, x1, y1);
				}
				pen.Dispose();
			}
			if(point_type == EnumPointType.TWO) {
				XorPoint(g, x1, y1);
				XorPoint(g, x2, y2);
			}
			else {
				XorPoint(g, x1, y1);
				XorPoint(g, x1, y2);
				XorPoint(g, x2, y1);
				XorPoint(g, x2, y2);
			}
		}

		/// <summary>
		/// Repaints everything each time: clears the whole panel to dark gray, fills the paper
		/// area, draws the objects in list order so later entries cover earlier ones, and finally
		/// adds the editing overlay.
		/// </summary>
		private void panelEditor_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			HEAD_FOOT_STRUCT head_foot_struct = GetHeadFootStruct();
			int max_table_width = ReportModule.ReportPrint.GetMaxTableWidth(reportEdit);

			Rectangle rect = panelEditor.ClientRectangle;
			Graphics g = e.Graphics;
			NetTools.DrawClass.gcls(g, rect, Color.DarkGray);

			// The paper area starts at the panel origin, spans the report's widest table
			// horizontally and the header or footer height vertically; objects outside it still
			// draw on the gray.
			NetTools.DrawClass.gcls(g, 0, 0, max_table_width, head_foot_struct.height, reportEdit.lColorPaper);

			for(int loop = 0;loop < head_foot_struct.blockObject.Count;loop++) {
				DRAW_ONE_OBJECT draw_one_object = (DRAW_ONE_OBJECT)head_foot_struct.blockObject[loop];

				switch(draw_one_object.type) {
					case EnumDrawType.DRAW_LINE:
						DrawLine(g, (DRAW_OBJECT_LINE)draw_one_object.p);
						break;
					case EnumDrawType.DRAW_TEXT:
						DrawText(g, (DRAW_OBJECT_TEXT)draw_one_object.p);
						break;
				}
			}

			// While a new line is being dragged, the rubber band runs from the press point to the
			// last mouse position and no selection handles are drawn.
			if(bLineCreating) {
				XorRect(g, nStartX, nStartY, nOldMX, nOldMY, EnumPointType.TWO, true);
			}
			else {
				if(bSelectFlag) {
					int x1 = 0;
					int y1 = 0;
					int x2 = 0;
					int y2 = 0;
					GetObjectRect(nSelectPos, ref x1, ref y1, ref x2, ref y2);
					EnumPointType point_type = GetPointType(nSelectPos);
					
					// During a drag the overlay shows the preview coordinates with an outline,
					// because the stored object is not updated until release; otherwise only the
					// handles at the stored coordinates are shown.
					if(bCaptureFlag) {
						x1 = nSelectedX1;
						y1 = nSelectedY1;
						x2 = nSelectedX2;
						y2 = nSelectedY2;
						XorRect(g, x1, y1, x2, y2, point_type, true);
					}
					else {
						XorRect(g, x1, y1, x2, y2, point_type, false);
					}
				}
			}
		}

		/// <summary>
		/// Tools chosen from the toolbar; the mouse handlers dispatch on the current one.
		/// </summary>
		enum EnumToolNum { TOOL_MOVE, TOOL_LINE, TOOL_TEXT };
		/// <summary>
		/// Makes exactly one of the three tool buttons appear pressed, matching nToolNum.
		/// </summary>
		private void PushToolButton()
		{
			toolBarButtonToolMove.Pushed = nToolNum == EnumToolNum.TOOL_MOVE;
			toolBarButtonToolLine.Pushed = nToolNum == EnumToolNum.TOOL_LINE;
			toolBarButtonToolText.Pushed = nToolNum == EnumToolNum.TOOL_TEXT;
		}

		/// <summary>
		/// Press point and last seen mouse position of the current drag; MouseMoveMove computes its
		/// deltas from nOldMX and nOldMY.
		/// </summary>
		int nStartX, nStartY, nOldMX, nOldMY;

		/// <summary>
		/// Handle grabbed at mouse down; MOVE means the whole object moves.
		/// </summary>
		EnumConner nSelectedConner;
		/// <summary>
		/// Index of the object being dragged, fixed at mouse down and used when the drag is
		/// committed.
		/// </summary>
		int nSelectedObject;
		/// <summary>
		/// Preview coordinates for the selected object, updated while dragging and written back on
		/// release.
		/// </summary>
		int nSelectedX1, nSelectedY1, nSelectedX2, nSelectedY2;

		private EnumToolNum nToolNum = EnumToolNum.TOOL_MOVE;
		/// <summary>
		/// While true, nSelectPos must be a valid index into the current list; every method that
		/// indexes with it checks this flag first.
		/// </summary>
		private bool bSelectFlag = false;
		private int nSelectPos = 0;
		private SByte bHeaderFooter = 0;
		private bool bLineCreating = false;
		/// <summary>
		/// Set while the panel holds mouse capture for a drag or a line creation; the move and
		/// release handlers do nothing while it is false.
		/// </summary>
		private bool bCaptureFlag = false;

		/// <summary>
		/// Buttons are identified by their Name string, so renaming a button in the designer
		/// disconnects it; the separators fall through to the empty branch.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button.Name == "toolBarButtonToolMove") {
				nToolNum = EnumToolNum.TOOL_MOVE;
				PushToolButton();
			}
			else if(e.Button.Name == "toolBarButtonToolLine") {
				nToolNum = EnumToolNum.TOOL_LINE;
				PushToolButton();
			}
			else if(e.Button.Name == "toolBarButtonToolText") {
				nToolNum = EnumToolNum.TOOL_TEXT;
				PushToolButton();
			}
			else if(e.Button.Name == "toolBarButtonTextColor") {
				ConfigTextColor();
			}
			else if(e.Button.Name == "toolBarButtonFont") {
				ConfigTextFont();
			}
			else if(e.Button.Name == "toolBarButtonAlignLeft") {
				SetAlign(0);
			}
			else if(e.Button.Name == "toolBarButtonAlignCenter") {
				SetAlign(1);
			}
			else if(e.Button.Name == "toolBarButtonAlignRight") {
				SetAlign(2);
			}
			else {
			}
		}

		/// <summary>
		/// Changes alignment only when a text object is selected; a selected line is left as it is,
		/// but the panel is still repainted.
		/// </summary>
		private void SetAlign(int type)
		{
			if(!bSelectFlag) return;
			HEAD_FOOT_STRUCT head_foot_struct = GetHeadFootStruct();
			DRAW_ONE_OBJECT draw_one_object = (DRAW_ONE_OBJECT)head_foot_struct.blockObject[nSelectPos];

			if(draw_one_object.type == EnumDrawType.DRAW_TEXT) {
				DRAW_OBJECT_TEXT draw_object_text = (DRAW_OBJECT_TEXT)draw_one_object.p;
				draw_object_text.align = type;
			}

			panelEditor.Invalidate();
		}

		/// <summary>
		/// The dialog opens before the selection is checked, so if nothing is selected after it
		/// closes, the chosen color is not applied. Both lines and text objects take the color.
		/// </summary>
		private void ConfigTextColor()
		{
			ColorDialog colorDialog = new ColorDialog();
			if(colorDialog.ShowDialog(this) != DialogResult.OK) return;
			Color color = colorDialog.Color;
			if(!bSelectFlag) return;
			HEAD_FOOT_STRUCT head_foot_struct = GetHeadFootStruct();
			DRAW_ONE_OBJECT draw_one_object = (DRAW_ONE_OBJECT)head_foot_struct.blockObject[nSelectPos];

			if(draw_one_object.type == EnumDrawType.DRAW_LINE) {
				DRAW_OBJECT_LINE draw_object_line = (DRAW_OBJECT_LINE)draw_one_object.p;
				draw_object_line.color = color;
			}
			else if(draw_one_object.type == EnumDrawType.DRAW_TEXT) {
				DRAW_OBJECT_TEXT draw_object_text = (DRAW_OBJECT_TEXT)draw_one_object.p;
				draw_object_text.color = color;
			}
			else {
			}

			panelEditor.Invalidate();
		}

		/// <summary>
		/// Returns a new font that the caller must dispose. It is the selected text object's font,
		/// or a fixed default of size 9 when nothing or a line is selected; the default is disposed
		/// before being replaced.
		/// </summary>
		private Font GetSelectedFont()
		{
			Font font = new Font("Gulim", 9);
			if(!bSelectFlag) return font;

			HEAD_FOOT_STRUCT head_foot_struct = GetHeadFootStruct();
			DRAW_ONE_OBJECT draw_one_object = (DRAW_ONE_OBJECT)head_foot_struct.blockObject[nSelectPos];
			if(draw_one_object.type == EnumDrawType.DRAW_TEXT) {
				DRAW_OBJECT_TEXT draw_object_text = (DRAW_OBJECT_TEXT)draw_one_object.p;
				font.Dispose();
				font = new Font(draw_object_text.fontName, draw_object_text.fontSize, draw_object_text.fontStyle);
			}

			return font;
		}

		/// <summary>
		/// Seeds the font dialog with the current font and, on OK, copies the chosen name, size and
		/// style into the selected text object; lines ignore font changes. The using declarations
		/// release the font and the dialog when the method returns.
		/// </summary>
		private void ConfigTextFont()
		{
			using Font font1 = GetSelectedFont();

			using FontDialog fontDialog = new FontDialog();
			fontDialog.Font = font1;
			if(fontDialog.ShowDialog(this) != DialogResult.OK) return;
			if(!bSelectFlag) return;

			HEAD_FOOT_STRUCT head_foot_struct = GetHeadFootStruct();
			DRAW_ONE_OBJECT draw_one_object = (DRAW_ONE_OBJECT)head_foot_struct.blockObject[nSelectPos];
			if(draw_one_object.type == EnumDrawType.DRAW_TEXT) {
				DRAW_OBJECT_TEXT draw_object_text = (DRAW_OBJECT_TEXT)draw_one_object.p;
				draw_object_text.fontName = fontDialog.Font.Name;
				draw_object_text.fontSize = fontDialog.Font.Size;
				draw_object_text.fontStyle = fontDialog.Font.Style;
			}

			panelEditor.Invalidate();
		}

		/// <summary>
		/// Only the left button starts an action; the press goes to the handler of the active tool.
		/// </summary>
		private void panelEditor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left) return;
			switch(nToolNum) {
				case EnumToolNum.TOOL_MOVE:
					LButtonDownMove(e);
					break;
				case EnumToolNum.TOOL_LINE:
					LButtonDownLine(e);
					break;
				case EnumToolNum.TOOL_TEXT:
					LButtonDownText(e);
					break;
			}
		}

		/// <summary>
		/// Moves are not filtered by button; each tool handler checks bCaptureFlag itself, so plain
		/// hovering changes nothing.
		/// </summary>
		private void panelEditor_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch(nToolNum) {
				case EnumToolNum.TOOL_MOVE:
					MouseMoveMove(e);
					break;
				case EnumToolNum.TOOL_LINE:
					MouseMoveLine(e);
					break;
				case EnumToolNum.TOOL_TEXT:
					MouseMoveText(e);
					break;
			}
		}

		/// <summary>
		/// Only a left release ends a drag; it goes to the active tool's handler, which commits
		/// what the matching press started.
		/// </summary>
		private void panelEditor_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left) return;
			switch(nToolNum) {
				case EnumToolNum.TOOL_MOVE:
					LButtonUpMove(e);
					break;
				case EnumToolNum.TOOL_LINE:
					LButtonUpLine(e);
					break;
				case EnumToolNum.TOOL_TEXT:
					LButtonUpText(e);
					break;
			}
		}

		/// <summary>
		/// Hit-tests objects in list order against their box grown by 3 pixels on each side and
		/// acts on the first match. A press on an unselected object only selects it, a press on the
		/// selected object starts a drag, and a press on empty space clears the selection.
		/// </summary>
		private void LButtonDownMove(System.Windows.Forms.MouseEventArgs e)
		{
			HEAD_FOOT_STRUCT head_foot_struct = GetHeadFootStruct();
			DRAW_ONE_OBJECT draw_one_object;

			int x1 = 0;
			int y1 = 0;
			int x2 = 0;
			int y2 = 0;

			for(int loop = 0;loop < head_foot_struct.blockObject.Count;loop++) {
				draw_one_object = (DRAW_ONE_OBJECT)head_foot_struct.blockObject[loop];
				GetObjectRect(loop, ref x1, ref y1, ref x2, ref y2);
				// Called when a pair is reversed, because the range test below expects x1 <= x2
				// and y1 <= y2.
				if(x1 > x2) Tools.Temp(ref x1, ref x2);
				if(y1 > y2) Tools.Temp(ref y1, ref y2);

				// Example: for a line stored from (10,40) to (80,40), a press at (50,42) hits,
				// because 42 lies within 37..43 and 50 within 7..83.
				if(e.X >= x1 - 3 && e.Y >= y1 - 3 && e.X <= x2 + 3 && e.Y <= y2 + 3) {
					if(bSelectFlag && nSelectPos == loop) {
						EnumPointType point_type = GetPointType(loop);
						panelEditor.Capture = true;
						bCaptureFlag = true;
						// Re-reads the stored coordinates in their own order, so the corner test
						// and the drag preview follow the object's real endpoints.
						GetObjectRect(loop, ref x1, ref y1, ref x2, ref y2);
						this.nSelectedConner = CheckConner(x1, y1, x2, y2, e, point_type);
						this.nSelectedObject = loop;
						// The press point becomes both the start and the last position, so the
						// first mouse move yields a delta measured from here.
						this.nOldMX = this.nStartX = e.X;
						this.nOldMY = this.nStartY = e.Y;
						this.nSelectedX1 = x1;
						this.nSelectedY1 = y1;
						this.nSelectedX2 = x2;
						this.nSelectedY2 = y2;
						panelEditor.Invalidate();
						return;
					}
					SetSelectFlag(loop);
					panelEditor.Invalidate();
					return;
				}
			}

			if(bSelectFlag) {
				bSelectFlag = false;
				panelEditor.Invalidate();
			}
		}
	
		/// <summary>
		/// Starts a rubber-band line at the press point; the line itself is added only on release.
		/// </summary>
		private void LButtonDownLine(System.Windows.Forms.MouseEventArgs e)
		{
			this.nOldMX = this.nStartX = e.X;
			this.nOldMY = this.nStartY = e.Y;
			panelEditor.Capture = true;
			bCaptureFlag = true;
			bLineCreating = true;
			panelEditor.Invalidate();
		}

		/// <summary>
		/// On mouse down, adds a 100 by 30 text box at the click point with the default font, black
		/// color and placeholder text. It then selects the box as the last list entry and switches
		/// back to the move tool; the release handler for this tool does nothing.
		/// </summary>
		private void LButtonDownText(System.Windows.Forms.MouseEventArgs e)
		{
			DRAW_OBJECT_TEXT draw_object_text = new DRAW_OBJECT_TEXT();
			
			draw_object_text.x1 = e.X;
			draw_object_text.y1 = e.Y;
			draw_object_text.x2 = draw_object_text.x1 + 100;
			draw_object_text.y2 = draw_object_text.y1 + 30;

			draw_object_text.fontName = "Gulim";
			draw_object_text.fontSize = 9;
			draw_object_text.fontStyle = FontStyle.Regular;
			draw_object_text.color = Color.Black;
			draw_object_text.text = "Text";
			
			AddDrawObject(EnumDrawType.DRAW_TEXT, draw_object_text);
			HEAD_FOOT_STRUCT head_foot_struct = GetHeadFootStruct();
			SetSelectFlag(head_foot_struct.blockObject.Count -1);
			nToolNum = EnumToolNum.TOOL_MOVE;
			PushToolButton();
			panelEditor.Invalidate();
		}
	
		/// <summary>
		/// Each handle zone is 7 by 7 pixels (±3, inclusive) around a corner. (x1,y1) is tested
		/// before (x2,y2), so LEFT_TOP wins where the corners coincide. Lines have only these two
		/// handles, and any other hit inside the box means MOVE.
		/// </summary>
		private EnumConner CheckConner(int x1, int y1, int x2, int y2, System.Windows.Forms.MouseEventArgs e, EnumPointType point_type)
		{
			if(e.X >= x1 - 3 && e.Y >= y1 - 3 && e.X <= x1 + 3 && e.Y <= y1 + 3) return EnumConner.LEFT_TOP;
			else if(e.X >= x2 - 3 && e.Y >= y2 - 3 && e.X <= x2 + 3 && e.Y <= y2 + 3) return EnumConner.RIGHT_BOTTOM;
			else {
				if(point_type != EnumPointType.TWO) {
					if(e.X >= x2 - 3 && e.Y >= y1 - 3 && e.X <= x2 + 3 && e.Y <= y1 + 3) return EnumConner.RIGHT_TOP;
					else if(e.X >= x1 - 3 && e.Y >= y2 - 3 && e.X <= x1 + 3 && e.Y <= y2 + 3) return EnumConner.LEFT_BOTTOM;
				}
				return EnumConner.MOVE;
			}
		}

		/// <summary>
		/// Marks pos as selected and seeds the preview coordinates from the stored ones, so the
		/// overlay and any following drag start from the object's current position.
		/// </summary>
		private void SetSelectFlag(int pos)
		{
			bSelectFlag = true;
			nSelectPos = pos;

			int x1 = 0;
			int y1 = 0;
			int x2 = 0;
			int y2 = 0;
			GetObjectRect(pos, ref x1, ref y1, ref x2, ref y2);

			nSelectedX1 = x1;
			nSelectedY1 = y1;
			nSelectedX2 = x2;
			nSelectedY2 = y2;
		}

		/// <summary>
		/// Wraps p with its type tag and appends it to the current list, so the new object is drawn
		/// on top and sits at index Count-1.
		/// </summary>
		private void AddDrawObject(EnumDrawType type, object p)
		{
			DRAW_ONE_OBJECT draw_one_object = new DRAW_ONE_OBJECT();
			draw_one_object.type = type;
			draw_one_object.p = p;

			HEAD_FOOT_STRUCT head_foot_struct = GetHeadFootStruct();
			head_foot_struct.blockObject.Add(draw_one_object);
		}

		/// <summary>
		/// Applies the movement since the last event to the grabbed corner only, or to all four
		/// coordinates for MOVE. Example: a MOVE drag from (50,20) to (55,18) adds 5 to x1 and x2
		/// and -2 to y1 and y2.
		/// </summary>
		private void MouseMoveMove(System.Windows.Forms.MouseEventArgs e)
		{
			if(!bCaptureFlag) return;

			EnumPointType point_type = GetPointType(nSelectedObject);

			int rel_x = e.X - nOldMX;
			int rel_y = e.Y - nOldMY;
			if(nSelectedConner == EnumConner.LEFT_TOP) {
				nSelectedX1 += rel_x;
				nSelectedY1 += rel_y;
			}
			else if(nSelectedConner == EnumConner.RIGHT_TOP) {
				nSelectedX2 += rel_x;
				nSelectedY1 += rel_y;
			}
			else if(nSelectedConner == EnumConner.LEFT_BOTTOM) {
				nSelectedX1 += rel_x;
				nSelectedY2 += rel_y;
			}
			else if(nSelectedConner == EnumConner.RIGHT_BOTTOM) {
				nSelectedX2 += rel_x;
				nSelectedY2 += rel_y;
			}
			else {
				nSelectedX1 += rel_x;
				nSelectedY1 += rel_y;
				nSelectedX2 += rel_x;
				nSelectedY2 += rel_y;
			}
			nOldMX = e.X;
			nOldMY = e.Y;

			panelEditor.Invalidate();
		}

		/// <summary>
		/// Only tracks the current end point for the rubber band that the Paint handler draws.
		/// </summary>
		private void MouseMoveLine(System.Windows.Forms.MouseEventArgs e)
		{
			if(!bCaptureFlag) return;
			nOldMX = e.X;
			nOldMY = e.Y;

			panelEditor.Invalidate();
		}

		private void MouseMoveText(System.Windows.Forms.MouseEventArgs e)
		{
		}
		
		/// <summary>
		/// Ends the drag and commits the preview coordinates to the object chosen at mouse down.
		/// </summary>
		private void LButtonUpMove(System.Windows.Forms.MouseEventArgs e)
		{
			if(!bCaptureFlag) return;
			panelEditor.Capture = false;
			bCaptureFlag = false;
			SetObjectRect(nSelectedObject, nSelectedX1, nSelectedY1, nSelectedX2, nSelectedY2);
			panelEditor.Invalidate();
		}
	
		/// <summary>
		/// Builds the line from the press point to the last position seen by MouseMoveLine, not
		/// from the release coordinates in e. If the mouse never moved, for example press and
		/// release at (10,10), the two positions are equal and no line is added.
		/// </summary>
		private void LButtonUpLine(System.Windows.Forms.MouseEventArgs e)
		{
			if(!bCaptureFlag) return;
			panelEditor.Capture = false;
			bCaptureFlag = false;
			bLineCreating = false;
			if(nOldMX == nStartX && nOldMY == nStartY) return;

			DRAW_OBJECT_LINE draw_object_line = new DRAW_OBJECT_LINE();
			draw_object_line.x1 = nStartX;
			draw_object_line.y1 = nStartY;
			draw_object_line.x2 = nOldMX;
			draw_object_line.y2 = nOldMY;
			draw_object_line.thick = 1;
			draw_object_line.style = 1;
			draw_object_line.color = Color.Black;
			AddDrawObject(EnumDrawType.DRAW_LINE, draw_object_line);

			HEAD_FOOT_STRUCT head_foot_struct = GetHeadFootStruct();
			SetSelectFlag(head_foot_struct.blockObject.Count -1);
			nToolNum = EnumToolNum.TOOL_MOVE;
			PushToolButton();
			panelEditor.Invalidate();
		}

		private void LButtonUpText(System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// <summary>
		/// Works only under the move tool, opening a property dialog for the selected object: text
		/// objects get their text edited and lines their thickness. The object changes and the
		/// panel repaints only on OK, and the dialog is disposed either way.
		/// </summary>
		private void PropertyChange()
		{
			if(!bSelectFlag) return;
			if(nToolNum != EnumToolNum.TOOL_MOVE) return;
			HEAD_FOOT_STRUCT head_foot_struct = GetHeadFootStruct();
			DRAW_ONE_OBJECT draw_one_object = (DRAW_ONE_OBJECT)head_foot_struct.blockObject[nSelectPos];

			if(draw_one_object.type == EnumDrawType.DRAW_TEXT) {
				DRAW_OBJECT_TEXT draw_object_text = (DRAW_OBJECT_TEXT)draw_one_object.p;
				DialogHeadToolText dlg = new DialogHeadToolText();
				dlg.textBox.Text = draw_object_text.text;
				if(dlg.ShowDialog(this) == DialogResult.OK) {
					draw_object_text.text = dlg.textBox.Text;
					panelEditor.Invalidate();
				}
				dlg.Dispose();
			}
			else if(draw_one_object.type == EnumDrawType.DRAW_LINE) {
				DRAW_OBJECT_LINE draw_object_line = (DRAW_OBJECT_LINE)draw_one_object.p;
				DialogHeadToolLine dlg = new DialogHeadToolLine();
				dlg.nLineThick = draw_object_line.thick;
				if(dlg.ShowDialog(this) == DialogResult.OK) {
					draw_object_line.thick = dlg.nLineThick;
					panelEditor.Invalidate();
				}
				dlg.Dispose();
			}
		}

		/// <summary>
		/// A double-click opens the same property dialog as the menu item.
		/// </summary>
		private void panelEditor_DoubleClick(object sender, System.EventArgs e)
		{
			PropertyChange();
		}

		private void FormHeaderEditor_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Removes the selected entry and clears the selection, since the old index would now point
		/// at a different object or past the end of the list.
		/// </summary>
		private void menuItemDelete_Click(object sender, System.EventArgs e)
		{
			if(!bSelectFlag) return;
			HEAD_FOOT_STRUCT head_foot_struct = GetHeadFootStruct();
			head_foot_struct.blockObject.RemoveAt(nSelectPos);
			bSelectFlag = false;
			panelEditor.Invalidate();
		}

		private void menuItemProperty_Click(object sender, System.EventArgs e)
		{
			PropertyChange();
		}

		/// <summary>
		/// Closing the form keeps every edit made so far, because the changes were applied directly
		/// to the report's header or footer list.
		/// </summary>
		private void menuItemClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
