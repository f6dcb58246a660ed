/*
 * Checks PageResponse and PageResponseFileEdit through the ControlCenter harness. Get reads their
 * private lists and controls, and Call invokes their handlers directly. Answers for message boxes
 * and file dialogs are queued before the call that opens them, and the harness's timer gives them
 * while that modal call waits. PageResponse compares _DeviceList, which is read on connect, with
 * _FileList and marks items as equal or changed. The edit page works on WorkFileList. Each test
 * starts in a fresh temporary home folder, so the files and settings that one test writes are not
 * seen by another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Norletec;
using Norletec.Instruments.Response;
using Spid2.Tests;
using Xunit;

namespace Spid2.Gui.Tests
{
	/// <summary>
	/// PageResponse (instrument list against file list) and PageResponseFileEdit.
	/// </summary>
	public class ResponseTests : IClassFixture<InstrumentFixture>
	{
		private readonly InstrumentFixture _Instrument;

		public ResponseTests(InstrumentFixture instrument)
		{
			_Instrument = instrument;
		}

		[Fact]
		public void InsertRemoveRestoreAndExportTheInstrumentList()
		{
			using (var cc = new ControlCenter())
			{
				cc.Connect(_Instrument.Port);
				cc.ClickSidebar("Response");
				var page = cc.Page<PageResponse>();
				ResponseListBox deviceBox = ControlCenter.Get<ResponseListBox>(page, "_DeviceListBox");
				ResponseListBox fileBox = ControlCenter.Get<ResponseListBox>(page, "_FileListBox");
				// Restore must return the list to this count. The final write-back expects exactly
				// count + 1: xylene is added and toluene removed, Restore returns to count, and
				// then styrene is added.
				int count = _DeviceList(page).Count;
				// Benzene is expected to be the same in the file and on the instrument, and xylene
				// is not.
				Assert.True(_FileList(page).FindByIdent("benzene").IsTagMarkEqual);
				Assert.False(_FileList(page).FindByIdent("xylene").IsTagMarkEqual);

				// Insert: a file item goes to the end of the instrument list, marked equal.
				_Select(fileBox, "xylene");
				ControlCenter.Call(page, "_ResponseAddButton_Click");
				Assert.Equal("xylene", _DeviceList(page).Last().Ident);
				Assert.True(_DeviceList(page).Last().IsTagMarkEqual);
				Assert.True(cc.Device.FileResponse.ContentChanged);

				// A click on an instrument item selects its file counterpart.
				_Select(deviceBox, "toluene");
				// The click is what syncs the selection, so the selection set just above is not
				// enough on its own.
				ControlCenter.Call(deviceBox, "OnClick", EventArgs.Empty);
				Assert.Equal("toluene", ((ResponseItem)fileBox.SelectedItem).Ident);

				// Remove clears the mark of the file counterpart.
				ControlCenter.Call(page, "_ResponseRemoveButton_Click");
				Assert.Null(_DeviceList(page).FindByIdent("toluene"));
				Assert.False(_FileList(page).FindByIdent("toluene").IsTagMarkEqual);

				// Restore brings back the list last read, sorted.
				ControlCenter.Call(page, "_DeviceListRestoreLink_LinkClicked");
				Assert.False(cc.Device.FileResponse.ContentChanged);
				Assert.Equal(count, _DeviceList(page).Count);
				// OrderBy(one => one) uses ResponseItem's own ordering, so this checks that the
				// restored list is already in that order.
				Assert.Equal(_DeviceList(page).OrderBy(one => one).Select(one => one.Ident), _DeviceList(page).Select(one => one.Ident));

				// Export writes the instrument list as XML.
				string path = Path.Combine(cc.Home, "instrument.response");
				// The answer is queued first because the file dialog opens modally inside the
				// handler call.
				cc.AnswerFileDialog(path);
				ControlCenter.Call(page, "_DeviceListSaveLink_LinkClicked");
				// The instrument list is exported as plain XML, while the file-list save further
				// down writes a zip.
				Assert.StartsWith("<?xml", File.ReadAllText(path));
				Assert.Equal(_DeviceList(page), ResponseList.Create(path));

				// Write back through the sidebar; a new connect reads the inserted item back.
				_Select(fileBox, "styrene");
				ControlCenter.Call(page, "_ResponseAddButton_Click");
				cc.ClickSidebar("Write to instrument");
				// Connecting again reads the instrument afresh, so the styrene item must come from
				// the write.
				cc.Connect(_Instrument.Port);
				Assert.Equal(count + 1, _DeviceList(page).Count);
				Assert.True(_DeviceList(page).FindByIdent("styrene").IsTagMarkEqual);
			}
		}

		[Fact]
		public void InsertIsRefusedWhenTheListWouldNotFitTheInstrument()
		{
			using (var cc = new ControlCenter())
			{
				var page = cc.Page<PageResponse>();
				// Saving the big list to the page's file before connecting makes the page read it
				// when Response is entered.
				_BigList().Save(ControlCenter.Get<string>(page, "_ResponseFilePath"));
				cc.Connect(_Instrument.Port);
				cc.ClickSidebar("Response");
				Assert.Equal(2048, cc.Device.FileResponse.MaxSize);
				string before = cc.Device.FileResponse.Text;
				ResponseListBox fileBox = ControlCenter.Get<ResponseListBox>(page, "_FileListBox");
				// Selecting all twenty items asks for one insert larger than the 2048 bytes of
				// MaxSize.
				for (int i = 0; i < fileBox.Items.Count; i++)
				{
					fileBox.SetSelected(i, true);
				}

				cc.AnswerMessageBox(DialogResult.OK, text => Assert.Contains("Not enough space in instrument", text));
				ControlCenter.Call(page, "_ResponseAddButton_Click");

				Assert.True(cc.Answered);
				// Unchanged text shows that a refused insert adds none of the items.
				Assert.Equal(before, cc.Device.FileResponse.Text);
			}
		}

		[Fact]
		public void LoadAppendAndSaveTheResponseFileMarkingItemsAgainstTheInstrument()
		{
			using (var cc = new ControlCenter())
			{
				cc.Connect(_Instrument.Port);
				cc.ClickSidebar("Response");
				var page = cc.Page<PageResponse>();
				string a = _WriteList(cc, "a.response", _Item("acetone", "9.99"), _Item("hexane", "4.3"));
				// Benzene is built in full rather than with _Item so that its description matches
				// the instrument's entry, which the mark check below needs.
				string b = _WriteList(cc, "b.response", _Item("hexane", "1.0"), new ResponseItem("benzene", "Benzene", "BEN", "0.53"));

				cc.AnswerFileDialog(a);
				ControlCenter.Call(page, "_FileListLoadLink_LinkClicked");
				Assert.Equal(new[] { "acetone", "hexane" }, _FileList(page).Select(one => one.Ident));
				// The instrument's acetone differs from the loaded one (factor 9.99), so its
				// instrument item is marked as changed.
				Assert.True(_DeviceList(page).FindByIdent("acetone").IsTagMarkChanged);
				// OnIdle is called by hand because it is what refreshes the mismatch label.
				ControlCenter.Call(page, "OnIdle");
				Assert.True(ControlCenter.Get<Label>(page, "_ResponseItemsMismatchingTextLabel").Visible);

				// Append takes only the idents not yet in the list.
				cc.AnswerFileDialog(b);
				ControlCenter.Call(page, "_FileListAppendLink_LinkClicked");
				Assert.Equal(new[] { "acetone", "hexane", "benzene" }, _FileList(page).Select(one => one.Ident));
				// Hexane keeps factor 4.3 from a, because b's hexane (1.0) is skipped as a
				// duplicate ident.
				Assert.Equal("4.3", _FileList(page).FindByIdent("hexane").Factor);
				Assert.True(_FileList(page).FindByIdent("benzene").IsTagMarkEqual);

				string c = Path.Combine(cc.Home, "c.response");
				cc.AnswerFileDialog(c);
				ControlCenter.Call(page, "_FileListSaveLink_LinkClicked");
				// A file-list save writes a zip, but ResponseList.Create still reads it back as
				// the same list.
				Assert.True(ZipFile.IsZipFile(c));
				Assert.Equal(_FileList(page), ResponseList.Create(c));

				// The saved file is the page's file from now on: read again on entry, kept in the settings.
				cc.ClickSidebar("Settings");
				// Leaving and entering the page makes it read its file again, now from c.
				cc.ClickSidebar("Response");
				Assert.Equal(new[] { "acetone", "hexane", "benzene" }, _FileList(page).Select(one => one.Ident));
				cc.Form.Close();
				Norletec.Program.Config.SaveFile();
				Assert.Contains(c, File.ReadAllText(Path.Combine(Norletec.Program.UserFolder, "Settings.xml")));
			}
		}

		[Fact]
		public void DefaultResponseFileIsMadeFromTheEmbeddedListOnlyWhenMissing()
		{
			using (var cc = new ControlCenter())
			{
				var page = cc.Page<PageResponse>();
				string path = ControlCenter.Get<string>(page, "_ResponseFilePath");
				// The default path is built as UserFolder/Response Files/Default.<product
				// version>.response.
				Assert.Equal(Path.Combine(Norletec.Program.UserFolder, "Response Files", "Default." + Norletec.Program.ProductVersion.Format() + ".response"), path);
				var embedded = ResponseList.CreateFromXmlText(Norletec.Resource.LoadAsciiFile(page, "Default.response"));
				Assert.NotEmpty(embedded);
				Assert.Equal(embedded, ResponseList.Create(path));
				cc.ClickSidebar("Response");
				Assert.Equal(embedded, _FileList(page));

				new ResponseList(_Item("hexane", "4.3")).Save(path);
				// A new page built while the file exists must leave it alone; it is disposed at
				// once because only its constructor matters here.
				using (new PageResponse())
				{
				}
				Assert.Equal(new ResponseList(_Item("hexane", "4.3")), ResponseList.Create(path));
			}
		}

		[Fact]
		public void EditPageCreatesUpdatesAndRemovesItems()
		{
			using (var cc = new ControlCenter())
			{
				cc.ClickSidebar("Response File Edit");
				var page = cc.Page<PageResponseFileEdit>();
				ResponseListBox box = ControlCenter.Get<ResponseListBox>(page, "_FileListBox");
				ResponseList work = ControlCenter.Get<ResponseList>(page, "WorkFileList");
				int count = work.Count;

				// Create, fill in, update: a new item goes in at the selected row.
				box.SelectedIndex = 1;
				ControlCenter.Call(page, "_ResponseCreateButton_Click");
				// The factor is typed as "4,3" and stored as "4.3", so a comma is accepted as the
				// decimal separator.
				_Edit(page, "hexane", "n-Hexane", "HEX", "4,3");
				// OnIdle runs the validation that enables the Update button.
				ControlCenter.Call(page, "OnIdle");
				Assert.True(ControlCenter.Get<Button>(page, "_ResponseUpdateButton").Enabled);
				ControlCenter.Call(page, "_ResponseUpdateButton_Click");
				Assert.Equal(count + 1, work.Count);
				Assert.Equal(new ResponseItem("hexane", "n-Hexane", "HEX", "4.3"), work[1]);
				ControlCenter.Call(page, "OnIdle");
				Assert.EndsWith("(unsaved)", ControlCenter.Get<Label>(page, "_FileListTitleLabel").Text);

				// The same ident again asks before it overwrites; No keeps the item.
				_Edit(page, "hexane", "n-Hexane", "HEX", "4.5");
				// The answer for No is queued first; the queue answers only its head, so the Yes
				// answer is given only on the second update.
				cc.AnswerMessageBox(DialogResult.No, text => Assert.Contains("An item with ident 'hexane' already exists", text));
				ControlCenter.Call(page, "_ResponseUpdateButton_Click");
				Assert.Equal("4.3", work[1].Factor);
				cc.AnswerMessageBox(DialogResult.Yes);
				ControlCenter.Call(page, "_ResponseUpdateButton_Click");
				Assert.True(cc.Answered);
				// The count stays at count + 1 because an overwrite replaces the item rather than
				// adding one.
				Assert.Equal(count + 1, work.Count);
				Assert.Equal("4.5", work[1].Factor);

				// Remove takes the selected item and selects the next one.
				box.SelectedItem = work[1];
				ControlCenter.Call(page, "_ResponseRemoveButton_Click");
				Assert.Equal(count, work.Count);
				Assert.Null(work.FindByIdent("hexane"));
				// After the item at index 1 is removed, the item that moved into index 1 is the
				// one selected.
				Assert.Same(work[1], box.SelectedItem);
			}
		}

		[Theory]
		[InlineData("", "IBE", "1.0", "The ident is empty.")]
		[InlineData("isobutene", " ", "1.0", "The display text is empty.")]
		[InlineData("isobutene", "IBE", "0", "The factor is not a number greater than 0.")]
		[InlineData("isobutene", "IBE", "x1", "The factor is not a number greater than 0.")]
		public void InvalidItemShowsItsHintAndCannotBeUpdated(string ident, string display, string factor, string hint)
		{
			using (var cc = new ControlCenter())
			{
				cc.ClickSidebar("Response File Edit");
				var page = cc.Page<PageResponseFileEdit>();

				_Edit(page, ident, "Isobutene", display, factor);
				ControlCenter.Call(page, "OnIdle");

				// The exact label text proves that only one hint is shown: each case has a single
				// invalid field.
				Assert.Equal("Hints" + Environment.NewLine + Environment.NewLine + hint + Environment.NewLine, ControlCenter.Get<Label>(page, "_HintValueLabel").Text);
				Assert.False(ControlCenter.Get<Button>(page, "_ResponseUpdateButton").Enabled);
			}
		}

		[Fact]
		public void EditPageLoadsAppendsAndSavesAFile()
		{
			using (var cc = new ControlCenter())
			{
				cc.ClickSidebar("Response File Edit");
				var page = cc.Page<PageResponseFileEdit>();
				string a = _WriteList(cc, "a.response", _Item("acetone", "1.17"), _Item("hexane", "4.3"));
				// Plain _Item values are enough here because this page does no comparison with an
				// instrument.
				string b = _WriteList(cc, "b.response", _Item("hexane", "1.0"), _Item("benzene", "0.53"));

				cc.AnswerFileDialog(a);
				ControlCenter.Call(page, "_FileListLoadLink_LinkClicked");
				cc.AnswerFileDialog(b);
				ControlCenter.Call(page, "_FileListAppendLink_LinkClicked");
				ResponseList work = ControlCenter.Get<ResponseList>(page, "WorkFileList");
				Assert.Equal(new[] { "acetone", "hexane", "benzene" }, work.Select(one => one.Ident));
				Assert.Equal("4.3", work.FindByIdent("hexane").Factor);
				// The append leaves the list changed, and the save below clears that flag.
				Assert.True(ControlCenter.Get<bool>(page, "FileListChanged"));

				string c = Path.Combine(cc.Home, "c.response");
				cc.AnswerFileDialog(c);
				ControlCenter.Call(page, "_FileListSaveLink_LinkClicked");
				Assert.Equal(work, ResponseList.Create(c));
				Assert.False(ControlCenter.Get<bool>(page, "FileListChanged"));

				// Entered again, the page reads the file it saved last.
				cc.ClickSidebar("Response");
				cc.ClickSidebar("Response File Edit");
				Assert.Equal(work, ControlCenter.Get<ResponseList>(page, "WorkFileList"));
			}
		}

		[Fact]
		public void LeavingTheEditPageWithUnsavedChangesOffersToSaveThem()
		{
			using (var cc = new ControlCenter())
			{
				cc.ClickSidebar("Response File Edit");
				var page = cc.Page<PageResponseFileEdit>();
				ResponseListBox box = ControlCenter.Get<ResponseListBox>(page, "_FileListBox");
				// Removing the first item creates an unsaved change.
				box.SelectedIndex = 0;
				ControlCenter.Call(page, "_ResponseRemoveButton_Click");
				ResponseList work = ControlCenter.Get<ResponseList>(page, "WorkFileList");

				string path = Path.Combine(cc.Home, "saved.response");
				// The two answers are taken in queue order: the Yes to the prompt opens the file
				// dialog, and the next answer handles it.
				cc.AnswerMessageBox(DialogResult.Yes, text => Assert.Contains("Changes in response list not saved!", text));
				cc.AnswerFileDialog(path);
				// Leaving the page raises the prompt, and navigation finishes only after the save.
				cc.ClickSidebar("Response");

				Assert.True(cc.Answered);
				Assert.True(cc.Page<PageResponse>().Visible);
				Assert.Equal(work, ResponseList.Create(path));
			}
		}

		private static ResponseList _DeviceList(PageResponse page)
		{
			return ControlCenter.Get<ResponseList>(page, "_DeviceList");
		}

		private static ResponseList _FileList(PageResponse page)
		{
			return ControlCenter.Get<ResponseList>(page, "_FileList");
		}

		private static void _Select(ListBox box, string ident)
		{
			// Clearing first leaves only the named item selected. An ident that is not in the box
			// gives index -1, which SetSelected rejects with an exception.
			box.ClearSelected();
			box.SetSelected(box.Items.Cast<ResponseItem>().ToList().FindIndex(one => one.Ident == ident), true);
		}

		private static void _Edit(PageResponseFileEdit page, string ident, string description, string display, string factor)
		{
			ControlCenter.Get<TextBox>(page, "_IdentValueTextBox").Text = ident;
			ControlCenter.Get<TextBox>(page, "_DescriptionValueTextBox").Text = description;
			ControlCenter.Get<TextBox>(page, "_DisplayValueTextBox").Text = display;
			ControlCenter.Get<TextBox>(page, "_FactorValueTextBox").Text = factor;
		}

		private static ResponseItem _Item(string ident, string factor)
		{
			// The display text is the first three letters in upper case, so "hexane" gives "HEX".
			// An ident shorter than three characters makes Substring throw.
			return new ResponseItem(ident, ident, ident.Substring(0, 3).ToUpperInvariant(), factor);
		}

		private static string _WriteList(ControlCenter cc, string name, params ResponseItem[] items)
		{
			var list = new ResponseList();
			list.AddRange(items);
			// The list is written into the test's home folder, which the harness deletes when it
			// is disposed.
			string path = Path.Combine(cc.Home, name);
			list.Save(path);
			return path;
		}

		/// <summary>
		/// Twenty items of about 120 bytes each: more than the instrument's 2048 bytes.
		/// </summary>
		private static ResponseList _BigList()
		{
			var list = new ResponseList();
			for (int i = 1; i <= 20; i++)
			{
				// The idents are gas1 to gas20, so each one is different.
				list.Add(new ResponseItem("gas" + i, "Test gas number " + i, "G" + i, "1.0"));
			}
			return list;
		}
	}
}
