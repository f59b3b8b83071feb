/*
 * Copies selected grid rows to the clipboard as a list of SerialControlCellModel under a custom
 * format name, and pastes them back. The list always starts with a marker entry whose action_name
 * is the source controlID. PasteAction compares that marker with this control's ID: on a match it
 * duplicates the current selection through DuplicateRange, otherwise PasteClipboardValue appends
 * the copied rows as new rows. Pasted rows whose names already exist in the grid are skipped with
 * a warning. Each added row is marked COLUMN_STATE.NEW and passed to DoDropMenuMapping.
 */
using Database_Generator.DataModel;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DataBase_Generator;

namespace Database_Generator
{
    public partial class SerialControl : UserControl
    {
        public static bool isPause = false;
        public static string MatchFWIP = string.Empty;
        public delegate void GetLANTestingData();
        public delegate void SetTitleText();
        public delegate bool IsCategoryChange();
        public delegate void SetEditShow(bool IsEdit);
        public delegate void SetMenuStatus(bool value);
        public delegate void ShowQuickLearnControl();
        public static bool DownFW = false;
        /// <summary>
        /// UNMODIFIED has the same value as LOADED (4), so a comparison against either one matches
        /// the same rows.
        /// </summary>
        public enum COLUMN_STATE : int
        {
            NONE = 0,
            MODIFIED = 1,
            NEW = 2,
            NEED_SERIAL_NUMBER = 3,
            LOADED = 4,
            UNMODIFIED = LOADED
        };

        public static bool IsTextChanged = true;

        /// <summary>
        /// This clipboard format name is shared by copy, paste and the right-click menu check that
        /// decides whether paste is enabled.
        /// </summary>
        private static string COPIED_ROWS = "CopiedRows";

        public void CopyToClipboard()
        {
            List<SerialControlCellModel> copiedModels = new List<SerialControlCellModel>();

            //copy the serial control first. It is for paste in different serial control.
            SerialControlCellModel serialControl = new SerialControlCellModel();
            // The marker entry carries only the control ID. Its position at index 0 is what
            // PasteAction reads and what PasteClipboardValue removes.
            serialControl.action_name = controlID;
            copiedModels.Add(serialControl);

            foreach (DataGridViewRow row in this.dataGridView.SelectedRows)
            {
                SerialControlCellModel cellModel = new SerialControlCellModel();
                // action_name and action_cmd are copied only when their Value is non-null, and
                // return_message only when its Tag is set, while status and ReturnMsgNameList are
                // read unconditionally.
                if (row.Cells["action_name"].Value != null) { cellModel.action_name = row.Cells["action_name"].EditedFormattedValue.ToString(); }

                cellModel.status = row.Cells["status"].Value.ToString();
                if (row.Cells["action_cmd"].Value != null) { cellModel.action_cmd = row.Cells["action_cmd"].Value.ToString(); }
                if (row.Cells["return_message"].Tag != null) { cellModel.return_message = row.Cells["return_message"].EditedFormattedValue.ToString(); }

                cellModel.return_message_name_list = row.Cells["ReturnMsgNameList"].EditedFormattedValue.ToString();

                copiedModels.Add(cellModel);
            }

            Clipboard.SetData(COPIED_ROWS, copiedModels);
        }

        public void PasteAction()
        {
            string actionName = string.Empty;

            List<SerialControlCellModel> clipboardDataList = (List<SerialControlCellModel>)Clipboard.GetData(COPIED_ROWS);
            // Nothing is pasted on the Ethernet control while the protocol is HTTP(S), which
            // matches the copy and paste items being hidden there.
            if (clipboardDataList == null || (controlID.Equals("Ethernet") && EditControl.Protocol.Equals("HTTP(S)")))
            {
                Console.WriteLine("Hit copiedModels == null");
                return;
            }
            else
            {
                if (clipboardDataList.Count > 0)
                {
                    actionName = clipboardDataList[0].action_name;
                }
                // Matching IDs mean the rows came from this same control, so the selection is
                // duplicated instead of using the copied values. For example, rows copied on
                // "Ethernet" and pasted on "Ethernet" go to DuplicateRange.
                if (actionName.CompareTo(controlID) == 0)
                {
                    DuplicateRange();
                }
                else
                {
                    PasteClipboardValue();
                }
            }
            this.dataGridView.Focus();
        }

        void PasteClipboardValue()
        {
            // paste the content in clipboard
            List<SerialControlCellModel> copiedModels = null;
            if (Clipboard.ContainsData(COPIED_ROWS))
            {
                copiedModels = (List<SerialControlCellModel>)Clipboard.GetData(COPIED_ROWS);
                // Drops the marker entry so that only row models remain.
                copiedModels.RemoveAt(0);

                // Walks from the last copied row to the first, so rows are appended in reverse:
                // copying rows A then B adds B first and A last.
                for (int i = copiedModels.Count - 1; i >= 0; i--)
                {
                    SerialControlCellModel copiedModel = copiedModels[i];
                    // A name already present in the grid gets a warning and that row is skipped,
                    // while the remaining rows are still processed.
                    if (CheckActionNameExists(copiedModel.action_name) == true)
                    {
                        string WaringMessageNameExists = lang.GetString(English_Mapping_Table.UNABLE_COPY_FUNCTION_NAME) +
                            " '" + copiedModel.action_name + "' " + lang.GetString(English_Mapping_Table.DEVICE_EXIST_LIBRARY);
                        GlobalHelper.ShowWarning(WaringMessageNameExists, "Attention");
                        continue;
                    }

                    // The new row is always the last one, so RowCount - 1 addresses it in every
                    // step below.
                    this.dataGridView.Rows.Add(1);

                    this.dataGridView.Rows[this.dataGridView.RowCount - 1].Cells["action_name"].Value = copiedModel.action_name;
                    this.dataGridView.Rows[this.dataGridView.RowCount - 1].Cells["status"].Value = copiedModel.status;
                    this.dataGridView.Rows[this.dataGridView.RowCount - 1].Cells["action_cmd"].Value = copiedModel.action_cmd;

                    if (copiedModel.return_message_name_list != null)
                    {
                        this.dataGridView.Rows[this.dataGridView.RowCount - 1].Cells["ReturnMsgNameList"].Value = copiedModel.return_message_name_list;
                    }
                    else
                    {
                        this.dataGridView.Rows[this.dataGridView.RowCount - 1].Cells["ReturnMsgNameList"].Value = "";
                    }

                    // clipboard row return message is exist
                    if (copiedModel.return_message != null)
                    {
                        this.dataGridView.Rows[this.dataGridView.RowCount - 1].Cells["return_message"].Value = copiedModel.return_message;
                        // The Tag holds a MessageListObject built from the same text as the cell
                        // value, and a missing message falls back to "{}" for both.
                        this.dataGridView.Rows[this.dataGridView.RowCount - 1].Cells["return_message"].Tag = MessageListObject.Create(copiedModel.return_message);
                    }
                    else
                    {
                        this.dataGridView.Rows[this.dataGridView.RowCount - 1].Cells["return_message"].Value = "{}";
                        this.dataGridView.Rows[this.dataGridView.RowCount - 1].Cells["return_message"].Tag = MessageListObject.Create("{}");
                    }

                    this.dataGridView.Rows[this.dataGridView.RowCount - 1].Cells["Modified"].Value = COLUMN_STATE.NEW;
                    // Passes the name, the formatted command text and the new row's index.
                    DoDropMenuMapping(copiedModel.action_name,
                        this.dataGridView.Rows[this.dataGridView.RowCount - 1].Cells["action_cmd"].EditedFormattedValue.ToString(),
                        this.dataGridView.RowCount - 1);
                }
            }
        }

        /// <summary>
        /// check is there any NameName exist in dataGridView.Rows
        /// </summary>
        /// <param name="newName">new name</param>
        /// <returns>if exists return true</returns>
        public bool CheckActionNameExists(string newName)
        {
            // Uses an exact, case-sensitive match against EditedFormattedValue, so a name that is
            // still being edited also counts as existing.
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                // if equals 
                if (newName.Equals(row.Cells["action_name"].EditedFormattedValue.ToString()))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
