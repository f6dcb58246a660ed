/*
 * Provides an editor page for a response list: it loads, appends and saves list files, and edits
 * single items through four text fields. Two lists are held. WorkFileList receives every edit and
 * is bound to the list box. OriginalFileList mirrors the last loaded or saved state, and
 * FileListChanged compares the two. Selecting a row copies that item into the text fields. The
 * update button turns the fields back into an item and inserts it or overwrites the item with the
 * same ident. OnIdle re-reads the fields and both lists on each idle tick to set button states and
 * title texts.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Norletec;
using Norletec.Gui;
using Norletec.Instruments.Response;
using MessageBox = Norletec.Gui.MessageBox;

namespace Spid2.Gui
{
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public partial class PageResponseFileEdit : PageBase
    {
        /// <summary>
        /// Path used to seed the open and save dialogs and to reload the list on entering the page;
        /// the constructor sets a default path and OnConfig can replace it with a stored value.
        /// </summary>
        string _ResponseFilePath;

        /// <summary>
        /// Baseline for change detection; it is only refilled by load, save or page entry, never by
        /// edits.
        /// </summary>
        ResponseList OriginalFileList;
        /// <summary>
        /// Working copy that every edit changes and that is the data source of _FileListBox.
        /// </summary>
        ResponseList WorkFileList;

        /// <summary>
        /// Opens a chosen file and makes it the current list, or shows an error and leaves things
        /// as they were if the dialog is cancelled.
        /// </summary>
        void LoadResponseFile()
        {
            // Reading the file twice produces two separate lists, so edits to the work list do not
            // also show up in the baseline.
            try
            {
                // select new file
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = "Open response list";
                dlg.InitialDirectory = Path.GetDirectoryName(_ResponseFilePath);
                dlg.FileName = Path.GetFileName(_ResponseFilePath);
                dlg.Filter = ResponseList.FileFilterCrypted;
                if (DialogResult.OK != dlg.ShowDialog()) return;
                Cursor.Current = Cursors.WaitCursor;

                // work file
                WorkFileList = ResponseList.Create(dlg.FileName);

                // original
                OriginalFileList = ResponseList.Create(dlg.FileName);

                // update
                _ResponseFilePath = dlg.FileName;
                _FileListBox.DataSource = WorkFileList;
                _FileListBox.UpdateItems(null);
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Merges the items of a chosen file into the work list. The baseline and _ResponseFilePath
        /// stay unchanged, so the result counts as unsaved until it is saved.
        /// </summary>
        void AppendResponseFile()
        {
            try
            {
                // select new file
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = "Append response list";
                dlg.InitialDirectory = Path.GetDirectoryName(_ResponseFilePath);
                dlg.FileName = Path.GetFileName(_ResponseFilePath);
                dlg.Filter = ResponseList.FileFilterCrypted;
                if (DialogResult.OK != dlg.ShowDialog()) return;
                Cursor.Current = Cursors.WaitCursor;

                // work file
                ResponseList list = ResponseList.Create(dlg.FileName);
                WorkFileList.AddSafe(list);

                // update
                _FileListBox.DataSource = WorkFileList;
                _FileListBox.UpdateItems(null);
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the work list to the chosen file and makes that file the current path.
        /// </summary>
        void SaveResponseFile()
        {
            // After a successful write the baseline is refilled from the work list, so
            // FileListChanged returns false until the next edit. If Save throws, the baseline is
            // left untouched and the list stays marked unsaved.
            try
            {
                // user dialog
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Title = "Safe response list";
                dlg.InitialDirectory = Path.GetDirectoryName(_ResponseFilePath);
                dlg.FileName = Path.GetFileName(_ResponseFilePath);
                dlg.Filter = ResponseList.FileFilterCrypted;
                if (DialogResult.OK != dlg.ShowDialog()) return;
                Cursor.Current = Cursors.WaitCursor;

                // save work copy
                WorkFileList.Save(dlg.FileName);
                _ResponseFilePath = dlg.FileName;

                // ensure, that original == work
                OriginalFileList.Clear();
                OriginalFileList.AddRange(WorkFileList);
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Reports true if the counts differ, or if any baseline item has no equal item anywhere in
        /// the work list. Order is not compared. For example, a baseline of A,B and a work list of
        /// B,A count as unchanged, while A,B against A,C counts as changed because B has no match.
        /// </summary>
        bool FileListChanged
        {
            get
            {
                // null checks
                if (null == OriginalFileList) return false;
                if (null == WorkFileList) return false;

                // length changed
                if (WorkFileList.Count != OriginalFileList.Count) return true;

                // compare each item
                bool equals;
                foreach (ResponseItem orig in OriginalFileList)
                {
                    equals = false;
                    foreach (ResponseItem work in WorkFileList)
                    {
                        equals |= work.Equals(orig);
                    }
                    if (false == equals) return true;
                }

                // not changed
                return false;
            }
        }

        /// <summary>
        /// Fills the four text fields from an item, or clears them for null. Each Text assignment
        /// that changes a field raises _EditItem_TextChanged, so the hints are recomputed as well.
        /// </summary>
        void ResponseInfoUpdate(ResponseItem item)
        {
            _IdentValueTextBox.Text = (null != item) ? item.Ident : "";
            _DescriptionValueTextBox.Text = (null != item) ? item.Description : "";
            _DisplayValueTextBox.Text = (null != item) ? item.Display : "";
            _FactorValueTextBox.Text = (null != item) ? item.Factor : "";
        }

        /// <summary>
        /// Builds a new item from the current field texts on every access. Commas in the factor
        /// become dots, so "1,25" becomes "1.25" before the item is built.
        /// </summary>
        ResponseItem ResponseEditItem
        {
            get
            {
                // text fields
                string ident = _IdentValueTextBox.Text;
                string description = _DescriptionValueTextBox.Text;
                string display = _DisplayValueTextBox.Text;
                string factor = _FactorValueTextBox.Text.Replace(",", ".");

                // response item
                return new ResponseItem(ident, description, display, factor);
            }
        }

        /// <summary>
        /// Input information changed.
        /// </summary>
        void _EditItem_TextChanged(object sender, EventArgs e)
        {
            // update hints
            ResponseItem item = ResponseEditItem;
            UpdateHints(item);
        }

        /// <summary>
        /// With null, the hint label is cleared. Otherwise the label shows a "Hints" heading, a
        /// blank line and one line per warning when CheckContent fails, and it is emptied when the
        /// content passes.
        /// </summary>
        void UpdateHints(ResponseItem item)
        {
            // null check
            if (null == item)
            {
                _HintValueLabel.Text = string.Empty;
                return;
            }

            // check: valid content
            List<string> warnings = new List<string>();
            string cr = Environment.NewLine;
            if (false == item.CheckContent(out warnings))
            {
                _HintValueLabel.Text = "Hints" + cr + cr;
                foreach (string msg in warnings)
                {
                    _HintValueLabel.Text += msg + cr;
                }
                return;
            }
            else
            {
                _HintValueLabel.Text = string.Empty;
            }
        }

        /// <summary>
        /// The list box allows a single selection, which the remove and update handlers depend on
        /// when they read SelectedItem and SelectedIndex.
        /// </summary>
        public PageResponseFileEdit()
        {
            // start
            InitializeComponent();
            _FileListBox.SelectionMode = SelectionMode.One;

            // file items
            WorkFileList = new ResponseList();
            OriginalFileList = new ResponseList();

            // buttons
            _ResponseCreateButton.Image = LoadImage("Image.Create.png");
            _ResponseUpdateButton.Image = LoadImage("Image.Add.png");
            _ResponseRemoveButton.Image = LoadImage("Image.Remove.png");

            // default response file path
            string folder = Path.Combine(PageDeviceBase.ProgramUserFolder, "Response Files");
            Directory.CreateDirectory(folder);
            string version = Norletec.Program.ProductVersion.Format();
            string name = string.Format("Default.{0}.response", version);
            _ResponseFilePath = Path.Combine(folder, name);

            // create default response file
            if (false == File.Exists(_ResponseFilePath))
            {
                // load default response
                string content = Resource.LoadAsciiFile(this, "Default.response");

                // save to file
                using (StreamWriter sw = File.CreateText(_ResponseFilePath))
                {
                    sw.Write(content);
                }
            }
        }

        /// <summary>
        /// Asks whether to save unsaved changes before the base class handles leaving the page.
        /// </summary>
        protected override void OnLeavePage()
        {
            // changed but not saved?
            if (FileListChanged)
            {
                string msg = "Changes in response list not saved!\n\nSave changes now?";
                if (DialogResult.Yes == MessageBox.Question(msg))
                {
                    SaveResponseFile();
                }
            }
            base.OnLeavePage();
        }

        /// <summary>
        /// Reloads both lists from _ResponseFilePath when the file exists. A read failure is
        /// swallowed and the lists keep their previous contents, so the page still opens.
        /// </summary>
        protected override void OnEnterPage()
        {
            base.OnEnterPage();

            // file
            if (File.Exists(_ResponseFilePath))
            {
                try
                {
                    // work file
                    WorkFileList = ResponseList.Create(_ResponseFilePath);

                    // original file
                    OriginalFileList = ResponseList.Create(_ResponseFilePath);
                }
                catch
                { }
            }

            // response list
            _FileListBox.DataSource = WorkFileList;
            _FileListBox.UpdateItems(null);
        }

        /// <summary>
        /// Reads or writes _ResponseFilePath under the key "responsepath", depending on mode.
        /// </summary>
        protected override void OnConfig(XmlConfig config, ReadWriteMode mode, string xsection)
        {
            base.OnConfig(config, mode, xsection);

            // response list path
            config.Access(mode, "responsepath", ref _ResponseFilePath);
        }

        /// <summary>
        /// Runs on each idle tick. Remove is enabled only when a row is selected, update only when
        /// the field contents form a valid item, and save only when the work list is valid.
        /// </summary>
        protected override void OnIdle()
        {
            base.OnIdle();

            // update remove button
            _ResponseRemoveButton.Enabled = (null != _FileListBox.SelectedItem);

            // update create button
            ResponseItem editItem = ResponseEditItem;
            _ResponseUpdateButton.Enabled = editItem.IsValid;

            // update save link
            _FileListSaveLink.Enabled = WorkFileList.IsValid;

            // update file title
            string title = WorkFileList.Count + " response items in file";
            if (FileListChanged)
            {
                title += " (unsaved)";
            }
            _FileListTitleLabel.Text = title;

            // update edit title
            string edi = "Response item information";
            ResponseItem item2 = WorkFileList.FindByIdent(editItem.Ident);
            if (null != item2)
            {
                if (false == item2.Equals(editItem))
                {
                    edi += " (item changed)";
                }
            }
            else
            {
                edi += " (item new)";
            }

            _SelectedItemInfoLabel.Text = edi;
        }

        /// <summary>
        /// A null selection clears the fields and the hints.
        /// </summary>
        private void _FileListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // update item's information
                ResponseItem item = (ResponseItem)_FileListBox.SelectedItem;
                ResponseInfoUpdate(item);
                UpdateHints(item);
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
        }

        /// <summary>
        /// Only the text fields are reset to the empty item; the list stays unchanged until the
        /// update button is pressed.
        /// </summary>
        private void _ResponseCreateButton_Click(object sender, EventArgs e)
        {
            try
            {
                // create empty response
                ResponseInfoUpdate(ResponseItem.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
        }

        /// <summary>
        /// Removes the selected item and selects the item that moved into its place, or the new
        /// last item. For example, removing index 4 of 5 leaves 4 items, so the index is clamped to
        /// 3.
        /// </summary>
        private void _ResponseRemoveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // selected item?
                ResponseItem item = (ResponseItem)_FileListBox.SelectedItem;
                if (null == item) return;

                // remove item
                int idx = WorkFileList.IndexOf(item);
                WorkFileList.Remove(item);

                // select new item
                if (0 < WorkFileList.Count)
                {
                    if (WorkFileList.Count <= idx)
                    {
                        idx = WorkFileList.Count - 1;
                    }
                    ResponseItem newItem = WorkFileList[idx];

                    ResponseList list = new ResponseList(newItem);
                    _FileListBox.UpdateItems(list);
                    _FileListBox.SelectedItem = newItem;
                }
                else
                {
                    _FileListBox.UpdateItems(null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
        }

        /// <summary>
        /// Adds the field contents as an item. A match by ident or by equal item asks before
        /// overwriting; declining leaves the list unchanged.
        /// </summary>
        private void _ResponseUpdateButton_Click(object sender, EventArgs e)
        {
            try
            {
                // get response item
                ResponseItem item = ResponseEditItem;

                // check exists #ident
                bool exists = WorkFileList.ContainsIdent(item.Ident);
                exists |= WorkFileList.ContainsItem(item);

                // overwrite dialog
                if (exists)
                {
                    string str = "An item with ident '{0}' already exists in list.";
                    string msg = string.Format(str, item.Ident);
                    msg += Environment.NewLine + Environment.NewLine;
                    msg += "Overwrite existing item?";
                    DialogResult ans = MessageBox.Question(msg);

                    // get conflicting ident item
                    ResponseItem oldI = WorkFileList.FindByIdent(item.Ident);

                    // overwrite items
                    if (DialogResult.Yes == ans)
                    {
                        int idx = WorkFileList.IndexOf(oldI);
                        WorkFileList.Remove(oldI);
                        if (WorkFileList.Count > idx)
                        {
                            WorkFileList.Insert(idx, item);
                        }
                        else
                        {
                            WorkFileList.Add(item);
                        }
                    }
                    // cancel overwrite
                    else
                    {
                        return;
                    }
                }
                // add new item
                else
                {
                    // index 
                    int idx = _FileListBox.SelectedIndex;
                    if (0 > idx)
                    {
                        idx = WorkFileList.Count;
                    }

                    // add / insert
                    WorkFileList.Insert(idx, item);
                }

                // update
                ResponseList list = new ResponseList(item);
                _FileListBox.UpdateItems(list);
                _FileListBox.SelectedItem = item;
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
        }

        private void _FileListLoadLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LoadResponseFile();
        }

        private void _FileListAppendLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppendResponseFile();
        }

        private void _FileListSaveLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SaveResponseFile();
        }

        /// <summary>
        /// Only shows an information box; the dropped data itself is not read.
        /// </summary>
        private void _FileListBox_DragDrop(object sender, DragEventArgs e)
        {
            MessageBox.Info("Drag dropped");
        }
    }
}
