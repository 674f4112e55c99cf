/*
 * Opens property dialogs for the selected cell of a report form and writes the edited result back
 * into that cell. ChangeProperty reads the cell text; if it starts with '=' it looks up the
 * command name, builds the matching OBJECT_ type, fills it from the text with
 * ReportLib.ObjectStringToStruct, and hands it to one of the Config methods. Each Config method
 * builds a PropertySheetPublic from object, tag and time pages and copies the page values back
 * into the object only when the user presses OK. On OK the caller saves a localized undo step,
 * marks the form changed, turns the object back into text, stores it in the cell and repaints.
 * Text that is not an object string, or whose command has no case, is edited as plain text in
 * FormDialogTextEdit instead.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ReportBasicLib;

namespace ReportModule
{
    /// <summary>
    /// Holds only static methods and no fields, so each call works only on the form, object and
    /// dialogs passed in or created inside it.
    /// </summary>
    public class ReportEditorProperty
    {
        /// <summary>
        /// Saves an undo step whose label is sDescription plus a 'property change' phrase in the UI
        /// language. Korean is checked first, then Japanese, then Chinese, and any other language
        /// gets the English form, so sDescription "Alarm" in English gives "Property Change of
        /// Alarm". Callers run it only after a dialog returns OK and before the cell text is
        /// overwritten.
        /// </summary>
        static private void Undo속성변경(FormReportChild form, string sDescription)
        {
            if (NetTools.Tools.IsLangKorean())
            {
                ReportEditorUndo.UndoSave(form, sDescription + "의 속성 변경");
            }
            else if (NetTools.Tools.IsLangJapanese())
            {
                ReportEditorUndo.UndoSave(form, sDescription + "のプロパティ変更");
            }
            else if (NetTools.Tools.IsLangChinese())
            {
                ReportEditorUndo.UndoSave(form, "更改 " + sDescription + " 属性");
            }
            else
            {
                ReportEditorUndo.UndoSave(form, "Property Change of " + sDescription);
            }
        }
        /// <summary>
        /// Entry point for editing the selected cell of form. It picks a dialog from the cell text,
        /// and only when that dialog returns OK does it change the cell, so a cancel leaves the
        /// cell text, undo history and change flag as they were. It returns nothing; success shows
        /// only in the cell and the form's change flag.
        /// </summary>
        static public void ChangeProperty(FormReportChild form)
        {
            // The same reportStruct is used for reading the cell, writing it and DrawCellInfo, so
            // all steps act on one report structure.
            REPORT_STRUCT reportStruct = form.GetReportStruct();
            String str = "";
            // str starts empty before this call, so if it comes back empty the Length check below
            // sends it to the plain-text editor.
            SelectedCell.SelectedCellGetText(reportStruct, ref str);

            // Only text whose first character is '=' is parsed as an object string. The Length
            // test comes first so an empty cell never indexes str[0]; for example "ABC" or "" skip
            // this block and go straight to the text editor.
            if (str.Length > 0 && str[0] == '=')
            {
                // The whole cell text is loaded into a CommaBlockString and one string is read out
                // of it into getString, which is then used as the command name.
                NetTools.CommaBlockString commaBlock = new NetTools.CommaBlockString();
                string getString = "";
                commaBlock.Set(str);
                commaBlock.GetString(ref getString);
                // Substring(1) drops the first character, the leading '=', before the name is
                // mapped to an EnumCommand, so getString must be at least one character long here.
                EnumCommand enumCommand = ReportLib.ChangeCommandStringToId(getString.Substring(1));

                // sDescription is the display text for the command; it goes into the dialog title
                // and into the undo label.
                String sDescription;
                ReportLib.ChangeCommandIdToDes(out sDescription, enumCommand);

                // Every case ends in return whether or not its dialog was confirmed, so a
                // recognized command never reaches the text editor below. A command value with no
                // case falls out of the switch, and the '=' text is then edited as plain text.
                switch (enumCommand)
                {
                    // Each case follows the same steps: build the matching OBJECT_ type, fill it
                    // from str, show its Config dialog, and on true save undo, set the change
                    // flag, turn obj back into str, store it in the cell, then repaint and redraw
                    // the cell info.
                    case EnumCommand.AI_CURR:
                        {
                            OBJECT_AI_CURR obj = new OBJECT_AI_CURR();
                            // obj is filled from the full cell text str, not from getString, so
                            // every comma-separated field is parsed, not just the command name.
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigAiCurr(obj, sDescription))
                            {
                                // Undo is saved before SelectedCellSetText replaces the text, so
                                // the undo call runs while the old text is still in the cell.
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                // str is overwritten with the serialized object. The Config method
                                // has already written the dialog values into obj in place, and
                                // this is the only way those edits reach the cell.
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                // Invalidate schedules a repaint, and DrawCellInfo refreshes the
                                // cell details from reportStruct after the new text has been
                                // stored.
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    // These seven commands share one object type and one dialog with a tag page
                    // and a time page; only the command name, and so sDescription, differs between
                    // them here.
                    case EnumCommand.AI_NEXT:
                    case EnumCommand.AI_MIN:
                    case EnumCommand.AI_MAX:
                    case EnumCommand.AI_AVG:
                    case EnumCommand.AI_SUM:
                    case EnumCommand.AI_HI_LALL:
                    case EnumCommand.AI_HI_LALL_TIME:
                        {
                            OBJECT_AI_ONE_DATA obj = new OBJECT_AI_ONE_DATA();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigAiOneData(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    // The five multi commands use OBJECT_AI_MULTI_DATA, whose dialog has the same
                    // tag and time pages as the one-data case.
                    case EnumCommand.AI_MULTI_MIN:
                    case EnumCommand.AI_MULTI_MAX:
                    case EnumCommand.AI_MULTI_AVG:
                    case EnumCommand.AI_MULTI_SUM:
                    case EnumCommand.AI_MULTI_HI_LALL:
                        {
                            OBJECT_AI_MULTI_DATA obj = new OBJECT_AI_MULTI_DATA();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigAiMultiData(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    // AI_ALARM and DI_ALARM both use OBJECT_ALARM but open different dialogs: this
                    // one has an AI tag page, and the DI one has a DI tag page.
                    case EnumCommand.AI_ALARM:
                        {
                            OBJECT_ALARM obj = new OBJECT_ALARM();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigAiAlarm(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    case EnumCommand.AI_MIN_LIST:
                        {
                            OBJECT_AI_MIN_LIST obj = new OBJECT_AI_MIN_LIST();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigAiMinList(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    // Both break-moment commands use OBJECT_MOMENT_DATA, the same type as the DI
                    // break-time cases below. They go through ConfigAiMoment, which also links the
                    // time page to the moment page.
                    case EnumCommand.AI_BREAK_MOMENT_TIME:
                    case EnumCommand.AI_BREAK_UP_MOMENT_TIME:
                        {
                            OBJECT_MOMENT_DATA obj = new OBJECT_MOMENT_DATA();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigAiMoment(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    case EnumCommand.AI_BREAK_MAX_SUM_TIME:
                    case EnumCommand.AI_BREAK_UP_MAX_SUM_TIME:
                        {
                            OBJECT_AI_MAX_SUM obj = new OBJECT_AI_MAX_SUM();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigAiMaxSum(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    // DI_CURR, like AI_CURR and ST_CURR, shows only a tag page, so only obj.tag
                    // can change.
                    case EnumCommand.DI_CURR:
                        {
                            OBJECT_DI_CURR obj = new OBJECT_DI_CURR();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigDiCurr(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    case EnumCommand.DI_NEXT:
                    case EnumCommand.DI_HI:
                    case EnumCommand.DI_LO:
                        {
                            OBJECT_DI_ONE_DATA obj = new OBJECT_DI_ONE_DATA();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigDiOneData(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    case EnumCommand.DI_MULTI_UP_ON_CNT:
                    case EnumCommand.DI_MULTI_UP_OFF_CNT:
                    case EnumCommand.DI_MULTI_DN_ON_CNT:
                        {
                            OBJECT_DI_MULTI_DATA obj = new OBJECT_DI_MULTI_DATA();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigDiMultiData(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    // OBJECT_MOMENT_DATA again, but shown with ConfigDiMoment, which uses a DI tag
                    // page and does not wire up the time-type event.
                    case EnumCommand.DI_BREAK_ON_TIME:
                    case EnumCommand.DI_BREAK_OFF_TIME:
                        {
                            OBJECT_MOMENT_DATA obj = new OBJECT_MOMENT_DATA();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigDiMoment(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    case EnumCommand.DI_ALARM:
                        {
                            OBJECT_ALARM obj = new OBJECT_ALARM();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigDiAlarm(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    case EnumCommand.ONOFF_LIST:
                        {
                            OBJECT_DI_ONOFF_LIST obj = new OBJECT_DI_ONOFF_LIST();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigOnOffList(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    // The two sum commands share OBJECT_DI_ONOFF_LIST_SUM and ConfigOnOffListSum.
                    case EnumCommand.ONOFF_LIST_SUM:
                    case EnumCommand.ONOFF_LIST_SUM_TIME:
                        {
                            OBJECT_DI_ONOFF_LIST_SUM obj = new OBJECT_DI_ONOFF_LIST_SUM();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigOnOffListSum(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    // ETC_MULTI_COUNT shows only a time page, so only obj.time is edited.
                    case EnumCommand.ETC_MULTI_COUNT:
                        {
                            OBJECT_ETC_MULTI_COUNT obj = new OBJECT_ETC_MULTI_COUNT();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigEtcMultiCount(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    case EnumCommand.ETC_MIN_LIST:
                        {
                            OBJECT_ETC_MIN_LIST obj = new OBJECT_ETC_MIN_LIST();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigEtcMinList(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    // ETC_MIN_LIST and ETC_DATABASE each show a single page of their own, with no
                    // tag or time page.
                    case EnumCommand.ETC_DATABASE:
                        {
                            OBJECT_ETC_DATABASE obj = new OBJECT_ETC_DATABASE();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigEtcDatabase(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    // ST_VAR has no Config method. It opens FormDialogSelectVars directly and, on
                    // OK, copies sSelectedItem into obj.var; the other fields parsed from str are
                    // written back unchanged. The dialog is not given the current var before it
                    // opens.
                    case EnumCommand.ST_VAR:
                        {
                            OBJECT_ETC_STRING_VAR obj = new OBJECT_ETC_STRING_VAR();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            FormDialogSelectVars form2 = new FormDialogSelectVars();
                            // The dialog is modal and owned by whichever form is active, and
                            // CenterParent centers it over that owner; every sheet below is shown
                            // the same way.
                            form2.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                            if (form2.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
                            {
                                // obj.var is set before undo is saved, but this only changes obj,
                                // not the cell, so the undo call still runs against the old cell
                                // text.
                                obj.var = form2.sSelectedItem;
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                    case EnumCommand.ST_CURR:
                        {
                            OBJECT_ST_CURR obj = new OBJECT_ST_CURR();
                            ReportLib.ObjectStringToStruct(ref obj, str);
                            if (ConfigStCurr(obj, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref str, obj);
                                SelectedCell.SelectedCellSetText(reportStruct, str);
                                form.Invalidate();
                                form.DrawCellInfo(reportStruct);
                            }
                        }
                        return;
                }
            }
            {
                // not object string
                FormDialogTextEdit textEditForm = new FormDialogTextEdit();
                // Reached for any non-object text and for '=' text whose command has no case
                // above; the dialog opens with the current text already in it.
                textEditForm.textBoxCellText.Text = str;
                textEditForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                // Pressing OK always counts as a change, even if the text was not edited; cancel
                // leaves everything as it was.
                if (textEditForm.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
                {
                    // Only Korean and Chinese have their own undo label here; every other UI
                    // language gets the English one.
                    if (NetTools.Tools.IsLangKorean())
                    {
                        ReportEditorUndo.UndoSave(form, "셀 텍스트 변경");
                    }
                    else if (NetTools.Tools.IsLangChinese())
                    {
                        ReportEditorUndo.UndoSave(form, "更改单元格文本");
                    }
                    else
                    {
                        ReportEditorUndo.UndoSave(form, "Change Cell Text");
                    }
                    // The edited text is read back only after UndoSave, so the undo step comes
                    // before the cell changes. The new text is stored as typed and is not parsed,
                    // so text starting with '=' typed here is saved without any checks.
                    str = textEditForm.textBoxCellText.Text;
                    SelectedCell.SelectedCellSetText(reportStruct, str);
                    form.SetChangeFlag();
                    form.Invalidate();
                    form.DrawCellInfo(reportStruct);
                }
            }
        }
        /// <summary>
        /// Copies the tag page's text box into tagname only when it is not empty, so clearing the
        /// box keeps the old tag rather than blanking it; for example, an old tag "T1" with an
        /// empty box stays "T1". It always returns true, and every caller ignores the result.
        /// </summary>
        static private bool PropertyRecv_Tag(PropertyPageTag tag, ref string tagname)
        {
            if (tag.textBoxTag.Text.Length != 0)
            {
                tagname = tag.textBoxTag.Text;
            }
            return true;
        }
        /// <summary>
        /// Sets the sheet caption to a localized 'settings' word followed by sDescription in
        /// parentheses. It checks Korean, Japanese and Chinese in turn and otherwise uses English,
        /// so "Alarm" in English gives "Properties (Alarm)".
        /// </summary>
        static private void SetSheetTitle(PropertySheetPublic sheet, string sDescription)
        {
            if (NetTools.Tools.IsLangKorean())
                sheet.Text = "설정 (" + sDescription + ")";
            else if (NetTools.Tools.IsLangJapanese())
                sheet.Text = "設定 (" + sDescription + ")";
            else if (NetTools.Tools.IsLangChinese())
                sheet.Text = "设置 (" + sDescription + ")";
            else
                sheet.Text = "Properties (" + sDescription + ")";
        }
        // ON/OFF LIST
        public static bool ConfigOnOffList(OBJECT_DI_ONOFF_LIST obj, string sDescription)
        {
            // Builds a three-page sheet for OBJECT_DI_ONOFF_LIST: list settings, a DI tag page and
            // a time page, in that order. The pages are filled from obj before ShowDialog and read
            // back into obj only on OK, so a cancel returns false with obj unchanged. The caller
            // relies on the true result before saving undo and rewriting the cell.
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectOnOffList page1 = new PropertyPageObjectOnOffList();
            PropertyPageTag page2 = new PropertyPageTag();
            PropertySelectTime page3 = new PropertySelectTime();
            page1.SetItem(obj);
            page3.SetTime(obj.time);
            // UseToDataTime is turned off before the sheet is shown. The on/off, alarm and
            // multi-count sheets do this, while the one-data, multi-data, max-sum and moment
            // sheets keep the page's default.
            page3.UseToDataTime = false;
            sheet.AddPage(page1);
            // The tag page is added through AddPageTagDI along with the current tag rather than
            // through AddPage; its text box is read back later by PropertyRecv_Tag.
            sheet.AddPageTagDI(page2, obj.tag);
            sheet.AddPage(page3);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                // Values are read back only on OK, and all three writes go into the same obj the
                // caller passed in.
                page1.GetItem(obj);
                page3.GetTime(obj.time);
                PropertyRecv_Tag(page2, ref obj.tag);
                return true;
            }
            return false;
        }
        // ONOFF SUM
        public static bool ConfigOnOffListSum(OBJECT_DI_ONOFF_LIST_SUM obj, string sDescription)
        {
            // Same layout and flow as ConfigOnOffList, but with the sum page and
            // OBJECT_DI_ONOFF_LIST_SUM; the caller uses it for both ONOFF_LIST_SUM and
            // ONOFF_LIST_SUM_TIME.
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectOnOffListSum page1 = new PropertyPageObjectOnOffListSum();
            PropertyPageTag page2 = new PropertyPageTag();
            PropertySelectTime page3 = new PropertySelectTime();
            page1.SetItem(obj);
            page3.SetTime(obj.time);
            page3.UseToDataTime = false;
            sheet.AddPage(page1);
            sheet.AddPageTagDI(page2, obj.tag);
            sheet.AddPage(page3);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                page1.GetItem(obj);
                page3.GetTime(obj.time);
                PropertyRecv_Tag(page2, ref obj.tag);
                return true;
            }
            return false;
        }
        // AI MAX SUM
        public static bool ConfigAiMaxSum(OBJECT_AI_MAX_SUM obj, string sDescription)
        {
            // Object, AI tag and time pages for the two break max-sum commands; the time page
            // keeps its default UseToDataTime.
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectAiMaxSum page1 = new PropertyPageObjectAiMaxSum();
            // The object page's Text is set to sDescription, as the other object pages below are;
            // the tag and time pages keep their own Text.
            page1.Text = sDescription;
            PropertyPageTag page2 = new PropertyPageTag();
            PropertySelectTime page3 = new PropertySelectTime();
            page1.SetItem(obj);
            page3.SetTime(obj.time);
            sheet.AddPage(page1);
            sheet.AddPageTagAI(page2, obj.tag);
            sheet.AddPage(page3);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                page1.GetItem(obj);
                page3.GetTime(obj.time);
                PropertyRecv_Tag(page2, ref obj.tag);
                return true;
            }
            return false;
        }
        // AI MOMENT
        public static bool ConfigAiMoment(OBJECT_MOMENT_DATA obj, string sDescription)
        {
            // Like ConfigAiMaxSum, except that page3's time-type event is sent to
            // page1.OnEventTimeType while the sheet is open, so the moment page can react to the
            // time type chosen on the time page.
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectMoment page1 = new PropertyPageObjectMoment();
            page1.Text = sDescription;
            PropertyPageTag page2 = new PropertyPageTag();
            PropertySelectTime page3 = new PropertySelectTime();
            // The handler is attached before page1.SetItem and page3.SetTime, so any time-type
            // event raised while the pages are being filled also reaches page1.
            page3.EventListTimeTypeChanged += new PropertySelectTime.OnEventTimeTypeChanged(page1.OnEventTimeType);
            page1.SetItem(obj);
            page3.SetTime(obj.time);
            sheet.AddPage(page1);
            sheet.AddPageTagAI(page2, obj.tag);
            sheet.AddPage(page3);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                page1.GetItem(obj);
                page3.GetTime(obj.time);
                PropertyRecv_Tag(page2, ref obj.tag);
                // The handler is removed on both the OK path and the cancel path. A new delegate
                // built from the same target and method compares equal, so -= removes the one
                // added above.
                page3.EventListTimeTypeChanged -= new PropertySelectTime.OnEventTimeTypeChanged(page1.OnEventTimeType);
                return true;
            }
            page3.EventListTimeTypeChanged -= new PropertySelectTime.OnEventTimeTypeChanged(page1.OnEventTimeType);
            return false;
        }
        // AI_CURR
        public static bool ConfigAiCurr(OBJECT_AI_CURR obj, string sDescription)
        {
            // Shows only an AI tag page. On OK, the tag text replaces obj.tag if it is not blank,
            // and true is returned; with no time page, nothing else in obj changes.
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageTag tagForm = new PropertyPageTag();
            sheet.AddPageTagAI(tagForm, obj.tag);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                PropertyRecv_Tag(tagForm, ref obj.tag);
                return true;
            }
            return false;
        }
        // AI_ONE_DATA
        public static bool ConfigAiOneData(OBJECT_AI_ONE_DATA obj, string sDescription)
        {
            // Tag page then time page. The time page is filled from obj.time before the sheet is
            // shown, and on OK the time is read back before the tag.
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageTag page1 = new PropertyPageTag();
            PropertySelectTime page2 = new PropertySelectTime();
            page2.SetTime(obj.time);
            sheet.AddPageTagAI(page1, obj.tag);
            sheet.AddPage(page2);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                page2.GetTime(obj.time);
                PropertyRecv_Tag(page1, ref obj.tag);
                return true;
            }
            return false;
        }
        // AI MULTI DATA
        public static bool ConfigAiMultiData(OBJECT_AI_MULTI_DATA obj, string sDescription)
        {
            // Same flow as ConfigAiOneData except for the object type; used for all five AI_MULTI_
            // commands.
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageTag page1 = new PropertyPageTag();
            PropertySelectTime page2 = new PropertySelectTime();
            page2.SetTime(obj.time);
            sheet.AddPageTagAI(page1, obj.tag);
            sheet.AddPage(page2);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                page2.GetTime(obj.time);
                PropertyRecv_Tag(page1, ref obj.tag);
                return true;
            }
            return false;
        }
        // AI_ALARM
        public static bool ConfigAiAlarm(OBJECT_ALARM obj, string sDescription)
        {
            // Alarm object page, AI tag page and time page with UseToDataTime off; ConfigDiAlarm
            // is the same apart from the DI tag page.
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectAlarm page1 = new PropertyPageObjectAlarm();
            page1.Text = sDescription;
            PropertyPageTag page2 = new PropertyPageTag();
            PropertySelectTime page3 = new PropertySelectTime();
            page1.SetItem(obj);
            page3.SetTime(obj.time);
            page3.UseToDataTime = false;
            sheet.AddPage(page1);
            sheet.AddPageTagAI(page2, obj.tag);
            sheet.AddPage(page3);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                page1.GetItem(obj);
                page3.GetTime(obj.time);
                PropertyRecv_Tag(page2, ref obj.tag);
                return true;
            }
            return false;
        }
        // AI MIN LIST
        public static bool ConfigAiMinList(OBJECT_AI_MIN_LIST obj, string sDescription)
        {
            // Two pages: the min-list object page and an AI tag page. There is no time page, so
            // obj.time is not edited here.
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectAiMinList formAiMinList = new PropertyPageObjectAiMinList();
            formAiMinList.Text = sDescription;
            PropertyPageTag formTag = new PropertyPageTag();
            formAiMinList.SetItem(obj);
            sheet.AddPage(formAiMinList);
            sheet.AddPageTagAI(formTag, obj.tag);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                formAiMinList.GetItem(obj);
                PropertyRecv_Tag(formTag, ref obj.tag);
                return true;
            }
            return false;
        }

        // DI_CURR
        public static bool ConfigDiCurr(OBJECT_DI_CURR obj, string sDescription)
        {
            // DI counterpart of ConfigAiCurr: a single tag page added through AddPageTagDI.
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageTag tagForm = new PropertyPageTag();
            sheet.AddPageTagDI(tagForm, obj.tag);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                PropertyRecv_Tag(tagForm, ref obj.tag);
                return true;
            }
            return false;
        }
        // DI_ONE_DATA
        public static bool ConfigDiOneData(OBJECT_DI_ONE_DATA obj, string sDescription)
        {
            // Tag page then time page, as in ConfigAiOneData, but with a DI tag page; shared by
            // DI_NEXT, DI_HI and DI_LO.
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageTag page1 = new PropertyPageTag();
            PropertySelectTime page2 = new PropertySelectTime();
            page2.SetTime(obj.time);

            sheet.AddPageTagDI(page1, obj.tag);
            sheet.AddPage(page2);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                page2.GetTime(obj.time);
                PropertyRecv_Tag(page1, ref obj.tag);
                return true;
            }
            return false;
        }
        // DI_MULTI_DATA
        public static bool ConfigDiMultiData(OBJECT_DI_MULTI_DATA obj, string sDescription)
        {
            // Same steps as ConfigDiOneData, for the three DI_MULTI_ count commands.
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageTag page1 = new PropertyPageTag();
            PropertySelectTime page2 = new PropertySelectTime();
            page2.SetTime(obj.time);

            sheet.AddPageTagDI(page1, obj.tag);
            sheet.AddPage(page2);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                page2.GetTime(obj.time);
                PropertyRecv_Tag(page1, ref obj.tag);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Moment sheet for the DI break on/off time commands: object, DI tag and time pages.
        /// Unlike ConfigAiMoment it does not connect the time page's time-type event to the object
        /// page, and UseToDataTime keeps its default.
        /// </summary>
        public static bool ConfigDiMoment(OBJECT_MOMENT_DATA obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectMoment page1 = new PropertyPageObjectMoment();
            page1.Text = sDescription;
            PropertyPageTag page2 = new PropertyPageTag();
            PropertySelectTime page3 = new PropertySelectTime();
            page1.SetItem(obj);
            page3.SetTime(obj.time);

            sheet.AddPage(page1);
            sheet.AddPageTagDI(page2, obj.tag);
            sheet.AddPage(page3);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                page1.GetItem(obj);
                page3.GetTime(obj.time);
                PropertyRecv_Tag(page2, ref obj.tag);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Alarm sheet with a DI tag page; otherwise the same pages, UseToDataTime setting and
        /// read-back order as ConfigAiAlarm.
        /// </summary>
        public static bool ConfigDiAlarm(OBJECT_ALARM obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectAlarm page1 = new PropertyPageObjectAlarm();
            page1.Text = sDescription;
            PropertyPageTag page2 = new PropertyPageTag();
            PropertySelectTime page3 = new PropertySelectTime();
            page1.SetItem(obj);
            page3.SetTime(obj.time);
            page3.UseToDataTime = false;

            sheet.AddPage(page1);
            sheet.AddPageTagDI(page2, obj.tag);
            sheet.AddPage(page3);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                page1.GetItem(obj);
                page3.GetTime(obj.time);
                PropertyRecv_Tag(page2, ref obj.tag);
                return true;
            }
            return false;
        }
        // ETC_MULTI_COUNT
        public static bool ConfigEtcMultiCount(OBJECT_ETC_MULTI_COUNT obj, string sDescription)
        {
            // A single time page with UseToDataTime off. There is no tag or object page, so only
            // obj.time can change.
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertySelectTime page3 = new PropertySelectTime();
            page3.SetTime(obj.time);
            page3.UseToDataTime = false;

            sheet.AddPage(page3);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                page3.GetTime(obj.time);
                return true;
            }
            return false;
        }
        // ETC_MIN_LIST
        public static bool ConfigEtcMinList(OBJECT_ETC_MIN_LIST obj, string sDescription)
        {
            // One object page captioned with sDescription; on OK, GetItem copies its values into
            // obj. There is no tag or time page.
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectEtcMinList form = new PropertyPageObjectEtcMinList();
            form.Text = sDescription;
            form.SetItem(obj);
            sheet.AddPage(form);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                form.GetItem(obj);
                return true;
            }
            return false;
        }
        public static bool ConfigEtcDatabase(OBJECT_ETC_DATABASE obj, string sDescription)
        {
            // Same single-page flow as ConfigEtcMinList, using the database page.
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectEtcDatabase form = new PropertyPageObjectEtcDatabase();
            form.Text = sDescription;
            form.SetItem(obj);
            sheet.AddPage(form);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                form.GetItem(obj);
                return true;
            }
            return false;
        }
        // ST_CURR
        public static bool ConfigStCurr(OBJECT_ST_CURR obj, string sDescription)
        {
            // Tag-only sheet like ConfigAiCurr, but the tag page is added with AddPageTagST.
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageTag tagForm = new PropertyPageTag();
            sheet.AddPageTagST(tagForm, obj.tag);
            sheet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (sheet.ShowDialog(System.Windows.Forms.Form.ActiveForm) == System.Windows.Forms.DialogResult.OK)
            {
                PropertyRecv_Tag(tagForm, ref obj.tag);
                return true;
            }
            return false;
        }
	}
}
