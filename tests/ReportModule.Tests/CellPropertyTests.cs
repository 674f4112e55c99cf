/*
 * Checks the cell property editor end to end. Each test puts one cell text in a fresh report and
 * runs ReportEditorProperty.ChangeProperty on it. It then works the dialog that opens as a user
 * would, and checks the cell's new text, the change flag, the undo labels and the cell info label.
 * Formula texts follow the "=NAME,block,..." layout that ObjectStringToStruct reads and
 * ObjectStructToString writes back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ReportBasicLib;
using Xunit;
using static ReportModule.Tests.Driver;

namespace ReportModule.Tests
{
	public class CellPropertyTests
	{
		REPORT_STRUCT report;
		FormReportChild form;

		/// <summary>
		/// Builds a 2x2 table with the text in its top-left cell and selects that cell, so the
		/// editor works on cell [0,0]. Each call replaces the report and form.
		/// </summary>
		void Open(string text)
		{
			report = new REPORT_STRUCT();
			report.tables.Add(new TABLE_STRUCT { columnWidth = new int[] { 100, 100 }, cellText = new string[,] { { text, "B" }, { "C", "D" } } });
			report.nSelectedTable = 0;
			report.nSelectedRow = 0;
			report.nSelectedCol = 0;
			form = new FormReportChild(report);
		}

		string Cell => ((TABLE_STRUCT)report.tables[0]).cellText[0, 0];

		string[] UndoLabels => form.undoList.Cast<ReportEditorUndo.UNDO_STEP>().Select(step => step.label).ToArray();

		/// <summary>
		/// Opens the property editor on text; act gets the sheet, checks and fills it, and OK is
		/// pressed. Returns the cell text after it.
		/// </summary>
		string Edit(string text, Action<PropertySheetPublic> act)
		{
			// Setting DialogResult to OK is what lets the editor write the cell back;
			// Cancel_ChangesNothing covers the other case.
			Open(text);
			Assert.True(Drive<PropertySheetPublic>(() => ReportEditorProperty.ChangeProperty(form), sheet => {
				act(sheet);
				sheet.DialogResult = DialogResult.OK;
			}));
			return Cell;
		}

		static string[] Tabs(PropertySheetPublic sheet)
		{
			return Find<TabControl>(sheet, "tabControl").TabPages.Cast<TabPage>().Select(tab => tab.Text).ToArray();
		}

		[Fact]
		public void PlainText_OkStoresTheTextAfterSavingTheOldOneForUndo()
		{
			Open("Total");
			Assert.True(Drive<FormDialogTextEdit>(() => ReportEditorProperty.ChangeProperty(form), dlg => {
				Assert.Equal("Total", dlg.textBoxCellText.Text);
				dlg.textBoxCellText.Text = "Sum";
				dlg.DialogResult = DialogResult.OK;
			}));

			Assert.Equal("Sum", Cell);
			Assert.True(form.bChangeFlag);
			Assert.Equal(new[] { "Change Cell Text" }, UndoLabels);
			// undoList[0].cellText[0] is table 0's copy, saved before the edit, so it still reads
			// "Total" after the cell became "Sum".
			Assert.Equal("Total", ((string[,])((ReportEditorUndo.UNDO_STEP)form.undoList[0]).cellText[0])[0, 0]);
			Assert.Equal("Sum", Find<Label>(form, "labelCellInfo").Text);
		}

		/// <summary>
		/// A text with an unknown command name, or one not starting with "=", opens the plain text
		/// editor showing the text unchanged.
		/// </summary>
		[Theory]
		[InlineData("=NO_SUCH,TANK_LEVEL")]
		[InlineData(" =AI_CURR,TANK_LEVEL")]
		public void UnknownCommandOrLeadingSpace_OpensTheTextEditor(string text)
		{
			Open(text);
			Assert.True(Drive<FormDialogTextEdit>(() => ReportEditorProperty.ChangeProperty(form), dlg => {
				Assert.Equal(text, dlg.textBoxCellText.Text);
				dlg.DialogResult = DialogResult.Cancel;
			}));
		}

		[Fact]
		public void Cancel_ChangesNothing()
		{
			Open("=AI_CURR,TANK_LEVEL");
			// The tag box is changed and the sheet then cancelled, so nothing typed is written
			// back: the text, the change flag and the undo list stay as they were.
			Drive<PropertySheetPublic>(() => ReportEditorProperty.ChangeProperty(form), sheet => {
				Find<TextBox>(sheet, "textBoxTag").Text = "FLOW_RATE";
				sheet.DialogResult = DialogResult.Cancel;
			});

			Assert.Equal("=AI_CURR,TANK_LEVEL", Cell);
			Assert.False(form.bChangeFlag);
			Assert.Empty(form.undoList);
		}

		[Fact]
		public void Current_ShowsOnlyTheTagPageAndTheTagPicked()
		{
			// The sheet title and the undo label both take the command's description, "Analog
			// Current Value". A current-value formula gets only the tag page.
			Assert.Equal("=AI_CURR,FLOW_RATE", Edit("=AI_CURR,TANK_LEVEL", sheet => {
				Assert.Equal("Properties (Analog Current Value)", sheet.Text);
				Assert.Equal(new[] { "Tag" }, Tabs(sheet));
				Assert.Equal("TANK_LEVEL", Find<TextBox>(sheet, "textBoxTag").Text);
				Find<ListBox>(sheet, "listBoxTag").SelectedItem = "FLOW_RATE";
			}));
			Assert.True(form.bChangeFlag);
			Assert.Equal(new[] { "Property Change of Analog Current Value" }, UndoLabels);
			Assert.Equal("=AI_CURR,FLOW_RATE", Find<Label>(form, "labelCellInfo").Text);
		}

		/// <summary>
		/// Each case expects only the tag names of the formula's own kind, AI, DI or ST, in the
		/// order GetTagNames reads them.
		/// </summary>
		[Theory]
		[InlineData("=AI_CURR,TANK_LEVEL", new[] { "TANK_LEVEL", "PUMP_PRESSURE", "FLOW_RATE" })]
		[InlineData("=DI_CURR,PUMP_RUN", new[] { "PUMP_RUN", "VALVE_OPEN" })]
		[InlineData("=ST_CURR,BATCH_ID", new[] { "OPERATOR_NAME", "BATCH_ID" })]
		public void TagPage_ListsOnlyTheTagsOfTheFormulasKind(string text, string[] tags)
		{
			Edit(text, sheet => Assert.Equal(tags, Find<ListBox>(sheet, "listBoxTag").Items.Cast<string>().ToArray()));
		}

		[Fact]
		public void EmptyTag_KeepsTheOldTag()
		{
			// Clearing the tag box leaves the formula with the tag it was read with.
			Assert.Equal("=DI_CURR,PUMP_RUN", Edit("=DI_CURR,PUMP_RUN", sheet => Find<TextBox>(sheet, "textBoxTag").Text = ""));
		}

		[Fact]
		public void TagAndTime_EditsTheTimeAndKeepsTheCommand()
		{
			// Read as a tag and a time: type 1 (Hour), from 0, to 23. Choosing Day (index 2), from
			// 1 and to 5 writes "2,1,5" after the unchanged command and tag.
			Assert.Equal("=AI_MIN,TANK_LEVEL,2,1,5", Edit("=AI_MIN,TANK_LEVEL,1,0,23", sheet => {
				Assert.Equal(new[] { "Tag", "Time" }, Tabs(sheet));
				Assert.Equal(1, Find<ListBox>(sheet, "listBoxTimeType").SelectedIndex);
				Assert.True(Find<NumericUpDown>(sheet, "numericUpDownTo").Enabled);
				Find<ListBox>(sheet, "listBoxTimeType").SelectedIndex = 2;
				Find<NumericUpDown>(sheet, "numericUpDownFrom").Value = 1;
				Find<NumericUpDown>(sheet, "numericUpDownTo").Value = 5;
			}));
			Assert.Equal(new[] { "Property Change of Analog Minimum" }, UndoLabels);
		}

		[Fact]
		public void MissingBlocks_OpenAsEmptyFields()
		{
			// The missing blocks read as an empty tag and a zero time, and are written back in
			// full as ",,0,0,0".
			Assert.Equal("=DI_HI,,0,0,0", Edit("=DI_HI", sheet => {
				Assert.Equal("", Find<TextBox>(sheet, "textBoxTag").Text);
				Assert.Equal(0, Find<NumericUpDown>(sheet, "numericUpDownTo").Value);
			}));
		}

		[Fact]
		public void Alarm_EditsTheRowWithoutTheToTime()
		{
			// The blocks are a tag, time 0,3,0 and row 2. "to" is disabled here, and only the row
			// changes, from 2 to 4.
			Assert.Equal("=AI_ALARM,TANK_LEVEL,0,3,0,4", Edit("=AI_ALARM,TANK_LEVEL,0,3,0,2", sheet => {
				Assert.Equal(new[] { "Analog Alarm", "Tag", "Time" }, Tabs(sheet));
				Assert.False(Find<NumericUpDown>(sheet, "numericUpDownTo").Enabled);
				Assert.Equal(2, Find<NumericUpDown>(sheet, "numericUpDownIndex").Value);
				Find<NumericUpDown>(sheet, "numericUpDownIndex").Value = 4;
			}));
		}

		[Fact]
		public void MinuteList_EditsTheIntervalAndRow()
		{
			// Interval 15 and row 1 become 30 and 2. This formula has no time blocks and no Time
			// tab.
			Assert.Equal("=AI_MIN_LIST,TANK_LEVEL,30,2", Edit("=AI_MIN_LIST,TANK_LEVEL,15,1", sheet => {
				Assert.Equal(new[] { "Analog Minute List", "Tag" }, Tabs(sheet));
				Find<NumericUpDown>(sheet, "numericUpDownInterval").Value = 30;
				Find<NumericUpDown>(sheet, "numericUpDownIndex").Value = 2;
			}));
		}

		[Fact]
		public void AnalogMoment_FollowsTheTimeTypeChosenOnTheTimePage()
		{
			// The blocks are a tag, time 1,0,23, limit 50 and row 1. The result label follows the
			// time list: type 1 shows "Hour", and picking index 3 shows "Month". The limit 60.5 is
			// written with the invariant culture, so it keeps a dot.
			Assert.Equal("=AI_BREAK_UP_MOMENT_TIME,TANK_LEVEL,3,0,23,60.5,1", Edit("=AI_BREAK_UP_MOMENT_TIME,TANK_LEVEL,1,0,23,50,1", sheet => {
				Assert.Equal(new[] { "Analog Break Up Moment Time", "Tag", "Time" }, Tabs(sheet));
				Assert.Equal("Hour", Find<Label>(sheet, "labelResultTimeType").Text);
				Find<ListBox>(sheet, "listBoxTimeType").SelectedIndex = 3;
				Assert.Equal("Month", Find<Label>(sheet, "labelResultTimeType").Text);
				Find<NumericUpDown>(sheet, "numericUpDownLimit").Value = 60.5m;
			}));
		}

		[Fact]
		public void DigitalMoment_UsesTheDigitalTagsAndNoTimeTypeHookup()
		{
			// For this digital formula the result label stays empty, and the tag list offers
			// digital tags such as VALVE_OPEN.
			Assert.Equal("=DI_BREAK_OFF_TIME,VALVE_OPEN,1,0,23,0,3", Edit("=DI_BREAK_OFF_TIME,PUMP_RUN,1,0,23,0,1", sheet => {
				Assert.Equal("", Find<Label>(sheet, "labelResultTimeType").Text);
				Find<ListBox>(sheet, "listBoxTag").SelectedItem = "VALVE_OPEN";
				Find<NumericUpDown>(sheet, "numericUpDownIndex").Value = 3;
			}));
		}

		[Fact]
		public void MaxSum_EditsTheBreakValue()
		{
			// The break value 10 becomes 12.25, written with a dot whatever the UI culture.
			Assert.Equal("=AI_BREAK_MAX_SUM_TIME,TANK_LEVEL,2,1,7,12.25", Edit("=AI_BREAK_MAX_SUM_TIME,TANK_LEVEL,2,1,7,10", sheet => {
				Assert.Equal(new[] { "Analog Break Max Sum Time", "Tag", "Time" }, Tabs(sheet));
				Find<NumericUpDown>(sheet, "numericUpDownLimit").Value = 12.25m;
			}));
		}

		[Fact]
		public void OnOffListSum_EditsTheRowWithoutTheToTime()
		{
			// For this command the first tab is captioned "On/Off List Sum". "to" is disabled, and
			// only the row changes, from 1 to 3.
			Assert.Equal("=ONOFF_LIST_SUM_TIME,PUMP_RUN,2,0,0,3", Edit("=ONOFF_LIST_SUM_TIME,PUMP_RUN,2,0,0,1", sheet => {
				Assert.Equal(new[] { "On/Off List Sum", "Tag", "Time" }, Tabs(sheet));
				Assert.False(Find<NumericUpDown>(sheet, "numericUpDownTo").Enabled);
				Find<NumericUpDown>(sheet, "numericUpDownIndex").Value = 3;
			}));
		}

		[Fact]
		public void Etc_ShowsOnlyItsOwnPage()
		{
			// Each Edit opens a fresh report, so the three formulas are checked one after another.
			// None has a tag, so no Tag tab appears.
			Assert.Equal("=ETC_DATABASE,Batches,Weight", Edit("=ETC_DATABASE,Batches,Volume", sheet => {
				Assert.Equal(new[] { "Database" }, Tabs(sheet));
				Find<TextBox>(sheet, "textBoxField").Text = "Weight";
			}));
			Assert.Equal("=ETC_MULTI_COUNT,1,4,0", Edit("=ETC_MULTI_COUNT,1,2,0", sheet => {
				Assert.Equal(new[] { "Time" }, Tabs(sheet));
				Find<NumericUpDown>(sheet, "numericUpDownFrom").Value = 4;
			}));
			Assert.Equal("=ETC_MIN_LIST,60,0", Edit("=ETC_MIN_LIST,30,0", sheet => {
				Assert.Equal(new[] { "Minute List" }, Tabs(sheet));
				Find<NumericUpDown>(sheet, "numericUpDownInterval").Value = 60;
			}));
		}

		[Fact]
		public void StringVar_TakesThePickedVariable()
		{
			// A string variable opens FormDialogSelectVars instead of the property sheet. Pressing
			// OK with PLANT_NAME picked rewrites the cell and saves one undo step.
			Open("=ST_VAR,SHIFT_NAME");
			Assert.True(Drive<FormDialogSelectVars>(() => ReportEditorProperty.ChangeProperty(form), dlg => {
				Find<ListBox>(dlg, "listBoxVars").SelectedItem = "PLANT_NAME";
				dlg.DialogResult = DialogResult.OK;
			}));

			Assert.Equal("=ST_VAR,PLANT_NAME", Cell);
			Assert.Equal(new[] { "Property Change of String Variable" }, UndoLabels);
		}
	}
}
