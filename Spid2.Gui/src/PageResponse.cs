/*
 * The page shows two lists of response items side by side: one read from the connected
 * instrument's response file and one loaded from a response file on disk. The user can copy items
 * from the file list into the instrument list, or remove items from the instrument list. Both
 * lists live in fields. After every change, _UpdateMarking compares items that share an ident
 * across the two lists and tags them, and then the list boxes refresh. Changes to the instrument
 * list are written back through _UpdateDevice, but only after a size check against the instrument
 * file's MaxSize. OnIdle recomputes button states, counts and the space label, and OnConfig
 * persists the file path.
 */
using Norletec;
using Norletec.Gui;
using Norletec.Instruments;
using Norletec.Instruments.Response;
using Norletec.Instruments.Spid2;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MessageBox = Norletec.Gui.MessageBox;



namespace Spid2.Gui
{
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class PageResponse : PageDeviceBase
	{
		/// <summary>
		/// Path of the file list on disk. It seeds the folder and name in every file dialog,
		/// changes on load and save, and is read or written by OnConfig.
		/// </summary>
		private string _ResponseFilePath;

		private IContainer components;

		private ResponseListBox _DeviceListBox;

		private ResponseListBox _FileListBox;

		private Button _ResponseRemoveButton;

		private Button _ResponseAddButton;

		private LinkLabel _FileListLoadLink;

		private Label _DeviceListTitleLabel;

		private Label _FileListTitleLabel;

		private LinkLabel _FileListAppendLink;

		private LinkLabel _FileListSaveLink;

		private LinkLabel _DeviceListSaveLink;

		private LinkLabel _DeviceListRestoreLink;

		private TableLayoutPanel _TableLayoutPanel;

		private Panel _ButtonPanel;

		private Label _DeviceListFreeSpaceLabel;

		private Label _ResponseItemsMismatchingTextLabel;

		/// <summary>
		/// Items read from the instrument's response file. The list is empty when no device is
		/// connected, because _GetFromDevice returns a new empty list then.
		/// </summary>
		private ResponseList _DeviceList;

		/// <summary>
		/// Items from a disk file. The list starts empty and is replaced by Load or extended by
		/// Append.
		/// </summary>
		private ResponseList _FileList;

		/// <summary>
		/// The path is stored only after ResponseList.Create returns, so a failing load leaves the
		/// previous list and path in place and shows the error.
		/// </summary>
		private void LoadResponseFile()
		{
			try
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Title = "Open response list";
				openFileDialog.InitialDirectory = Path.GetDirectoryName(this._ResponseFilePath);
				openFileDialog.FileName = Path.GetFileName(this._ResponseFilePath);
				openFileDialog.Filter = ResponseList.FileFilterCrypted;

				DialogResult dialogResult = openFileDialog.ShowDialog();
				if (DialogResult.OK != dialogResult)
				{
					return;
				}

				// The wait cursor is set only after the dialog closes. The finally block restores
				// the default cursor on every exit, including the cancel return.
				Cursor.Current = Cursors.WaitCursor;

				this._FileList = ResponseList.Create(openFileDialog.FileName);
				this._ResponseFilePath = openFileDialog.FileName;

				_FileListBox.DataSource = this._FileList;

				// Marking is recomputed before both boxes refresh, so the newly loaded items are
				// compared against the current instrument list.
				this._UpdateMarking();
				this._FileListBox.UpdateItems();
				this._DeviceListBox.UpdateItems();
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
		/// Merges the chosen file's items into the existing file list through AddSafe. The stored
		/// path is not changed, so later dialogs still default to the file loaded before.
		/// </summary>
		private void AppendResponseFile()
		{
			try
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Title = "Append response list";
				openFileDialog.InitialDirectory = Path.GetDirectoryName(this._ResponseFilePath);
				openFileDialog.FileName = Path.GetFileName(this._ResponseFilePath);
				openFileDialog.Filter = ResponseList.FileFilterCrypted;

				DialogResult dialogResult = openFileDialog.ShowDialog();
				if (DialogResult.OK != dialogResult)
				{
					return;
				}

				Cursor.Current = Cursors.WaitCursor;

				ResponseList responseList = ResponseList.Create(openFileDialog.FileName);
				this._FileList.AddSafe(responseList);

				_FileListBox.DataSource = this._FileList;

				this._UpdateMarking();
				this._FileListBox.UpdateItems();
				this._DeviceListBox.UpdateItems();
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
		/// Writes the whole file list to the chosen path, which then becomes the default for later
		/// dialogs and for OnConfig.
		/// </summary>
		private void SaveResponseFile()
		{
			try
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Title = "Safe response list";
				saveFileDialog.InitialDirectory = Path.GetDirectoryName(this._ResponseFilePath);
				saveFileDialog.FileName = Path.GetFileName(this._ResponseFilePath);
				saveFileDialog.Filter = ResponseList.FileFilterCrypted;

				DialogResult dialogResult = saveFileDialog.ShowDialog();
				if (DialogResult.OK != dialogResult)
				{
					return;
				}

				Cursor.Current = Cursors.WaitCursor;

				this._FileList.Save(saveFileDialog.FileName);
				this._ResponseFilePath = saveFileDialog.FileName;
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

		public PageResponse()
		{
			this.InitializeComponent();

			this._DeviceListBox.SelectionMode = SelectionMode.MultiExtended;
			this._FileListBox.SelectionMode = SelectionMode.MultiExtended;

			// Multi-selection lets the add and remove buttons act on several items at once. The
			// mismatch label stays hidden until OnIdle finds a changed item.
			this._ResponseAddButton.Image = LoadImage(@"Image.Add.png");
			this._ResponseRemoveButton.Image = LoadImage(@"Image.Remove.png");

			this._ResponseItemsMismatchingTextLabel.Visible = false;

			this._FileList = new ResponseList();

			string responseFolder = Path.Combine(ProgramUserFolder, @"Response Files");

			// CreateDirectory does nothing if the folder already exists, and the folder must exist
			// before SaveToZip writes into it.
			Directory.CreateDirectory(responseFolder);

			string version = Program.ProductVersion.Format();
			string filename = string.Format(@"Default.{0}.response", version);
			// The default file name carries the product version. The resource copy is written only
			// when that file is missing, so an existing file with user changes is never
			// overwritten.
			this._ResponseFilePath = Path.Combine(responseFolder, filename);
			if (!File.Exists(_ResponseFilePath))
			{
				string txt = Resource.LoadAsciiFile(this, "Default.response");
				ResponseList rsps = ResponseList.CreateFromXmlText(txt);
				rsps.SaveToZip(_ResponseFilePath);
			}

			// Every device change reloads both lists, so the instrument list always follows the
			// currently connected device.
			DeviceChanged += delegate()
			{
				UpdateLists();
			};

		}

			protected override void OnLoad(EventArgs e)
		{
			this._ResponseItemsMismatchingTextLabel.Visible = false;

			base.OnLoad(e);
		}

		/// <summary>
		/// Both lists are reloaded each time the page is entered, picking up changes made to the
		/// instrument file or the disk file elsewhere.
		/// </summary>
		protected override void OnEnterPage()
		{
			base.OnEnterPage();

			this._ResponseItemsMismatchingTextLabel.Visible = false;

			this.UpdateLists();

		}

		protected override void OnConfig(XmlConfig config, ReadWriteMode mode, string xsection)
		{
			base.OnConfig(config, mode, xsection);

			// Depending on mode, Access reads the path from the config or writes it there. A read
			// replaces the default path set by the constructor.
			config.Access(mode, "responsepath", ref this._ResponseFilePath);
		}

		protected override void OnIdle()
		{
			base.OnIdle();

			// Add is enabled when at least one selected file item has no tag, meaning its ident is
			// not in the instrument list. For example, if two items are selected and one is marked
			// equal while the other is untagged, the button is enabled.
			bool file_enabled = false;

			foreach (ResponseItem item in this._FileListBox.SelectedItems)
			{
				if (!(item.IsTagMarkEqual || item.IsTagMarkChanged))
				{
					file_enabled = true;
					break;
				}
			}

			{
				// The mismatch label shows if any instrument item shares an ident with a file item
				// but differs from it in content.
				bool device_items_mismatching = false;
				foreach (ResponseItem item in this._DeviceList)
				{
					device_items_mismatching |= item.IsTagMarkChanged;
				}

				this._ResponseItemsMismatchingTextLabel.Visible = device_items_mismatching;
			}



			file_enabled &= null != Device;

			bool device_enabled = 0 != this._DeviceListBox.SelectedItems.Count;
			device_enabled &= null != Device;

			this._ResponseAddButton.Enabled = file_enabled;
			this._ResponseRemoveButton.Enabled = device_enabled;
			this._DeviceListSaveLink.Enabled = null != Device;
			this._DeviceListRestoreLink.Enabled = null != Device;
			this._DeviceListFreeSpaceLabel.Visible = null != Device;

			this._DeviceListTitleLabel.Text = string.Format("{0} response items in instrument", this._DeviceList.Count);
			this._FileListTitleLabel.Text = string.Format("{0} response items in file", this._FileList.Count);

			if (null != Device)
			{
				try
				{
					// The required size is the length of the device XML text, compared with
					// MaxSize. For example, req 2400 with max 2300 gives free -100 and red text.
					// Any exception leaves the label text unchanged.
					int req = _DeviceList.ToDeviceXmlText().Length;
					int max = Device.FileResponse.MaxSize;
					int free = max - req;

					string txt = string.Format("Required space {0} byte of {1} byte", req, max);
					this._DeviceListFreeSpaceLabel.Text = txt;
					this._DeviceListFreeSpaceLabel.ForeColor = 0 > free ? Color.Red : this.ForeColor;
				}
				catch (Exception)
				{

				}
			}

		}

		/// <summary>
		/// Clicking an instrument item selects the file item with the same ident, clearing the
		/// earlier multi-selection first. If no such file item exists, the file box selection stays
		/// as it was.
		/// </summary>
		private void _DeviceListBox_Click(object sender, EventArgs e)
		{
			try
			{
				ResponseItem device_item = (ResponseItem)this._DeviceListBox.SelectedItem;
				ResponseItem file_item = this._FileList.FindByIdent(device_item);
				if (null == file_item)
				{
					return;
				}

				this._FileListBox.SelectedIndex = -1;
				this._FileListBox.ClearSelected();
				this._FileListBox.SelectedItem = file_item;
			}
			catch (Exception ex)
			{
				MessageBox.Error(ex);
			}
		}

		/// <summary>
		/// Double-clicking an instrument item removes every selected instrument item, exactly like
		/// the remove button.
		/// </summary>
		private void _DeviceListBox_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				this._ResponseRemoveButton_Click(sender, e);
			}
			catch (Exception ex)
			{
				MessageBox.Error(ex);
			}
		}

		/// <summary>
		/// This mirrors _DeviceListBox_Click: it selects the instrument item with the same ident as
		/// the clicked file item.
		/// </summary>
		private void _FileListBox_Click(object sender, EventArgs e)
		{
			try
			{
				ResponseItem file_item = (ResponseItem)this._FileListBox.SelectedItem;
				ResponseItem device_item = this._DeviceList.FindByIdent(file_item);
				if (null == device_item)
				{
					return;
				}

				this._DeviceListBox.SelectedIndex = -1;
				this._DeviceListBox.ClearSelected();
				this._DeviceListBox.SelectedItem = device_item;
			}
			catch (Exception ex)
			{
				MessageBox.Error(ex);
			}
		}

		private void _FileListBox_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				// Only make add in interface if item not found in instrument list

				ResponseItem file_item = (ResponseItem)this._FileListBox.SelectedItem;
				ResponseItem device_item = this._DeviceList.FindByIdent(file_item);
				if (null != device_item)
				{
					return;
				}

				this._ResponseAddButton_Click(sender, e);
			}
			catch (Exception ex)
			{
				MessageBox.Error(ex);
			}
		}

		/// <summary>
		/// Selected file items whose ident is already in the instrument list are skipped. selfile
		/// keeps the file list's own items for refreshing the file box, and selmark holds the Clone
		/// results that go into the instrument list.
		/// </summary>
		private void _ResponseAddButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (null == Device)
				{
					return;
				}

				if (0 == this._FileListBox.SelectedItems.Count)
				{
					return;
				}

				ResponseList selfile = new ResponseList();
				ResponseList selmark = new ResponseList();

				foreach (ResponseItem item in this._FileListBox.SelectedItems)
				{
					if (!this._DeviceList.ContainsIdent(item.Ident))
					{
						selfile.Add(item);
						selmark.Add((ResponseItem)item.Clone());
					}
				}

				// The merged list is built separately so the size check runs before _DeviceList
				// changes. New items go before the selected instrument item, or at the end when
				// none is selected. For example, with index 2 and five items, the old items 2 to 4
				// move down behind the inserted ones.
				ResponseList merge = new ResponseList();
				merge.AddRange(this._DeviceList);
				int index = this._DeviceListBox.SelectedIndex;
				if (0 > index)
				{
					merge.AddRange(selmark);
				}
				else
				{
					merge.InsertRange(index, selmark);
				}

				int req = merge.ToDeviceXmlText().Length;
				int max = Device.FileResponse.MaxSize;
				// A size equal to MaxSize is rejected as well, and in that case nothing is
				// written.
				if (req >= max)
				{
					string msg = "Not enough space in instrument";
					MessageBox.Warning(msg);
					return;
				}

				// Clear followed by AddRange keeps the same list object, which is still the device
				// box's DataSource, so no rebinding is needed.
				this._DeviceList.Clear();
				this._DeviceList.AddRange(merge);

				this._UpdateDevice(this._DeviceList);

				this._UpdateMarking();
				this._DeviceListBox.UpdateItems(selmark);
				this._FileListBox.UpdateItems(selfile);
			}
			catch (Exception ex)
			{
				MessageBox.Error(ex);
			}
		}

		/// <summary>
		/// Selected items are collected first and removed in a second loop, because removing items
		/// while enumerating SelectedItems would change the collection being read. The matching
		/// file items get their tags cleared and go into sel2 so only those are redrawn.
		/// </summary>
		private void _ResponseRemoveButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (0 == this._DeviceListBox.SelectedItems.Count)
				{
					return;
				}

				ResponseList sel1 = new ResponseList();
				ResponseList sel2 = new ResponseList();
				ResponseList sel3 = new ResponseList();

				// Build selection lists

				foreach (ResponseItem one in this._DeviceListBox.SelectedItems)
				{
					sel1.Add(one);

					ResponseItem two = this._FileList.FindByIdent(one);
					if (null == two)
					{
						sel3.Add((ResponseItem)one.Clone());
					}
					else
					{
						two.ClearTag();
						sel2.Add(two);
					}
				}

				foreach (ResponseItem item in sel1)
				{
					this._DeviceList.Remove(item);
				}

				this._UpdateDevice(this._DeviceList);

				this._UpdateMarking();
				this._DeviceListBox.UpdateItems();
				this._FileListBox.UpdateItems(sel2);
			}
			catch (Exception ex)
			{
				MessageBox.Error(ex);
			}
		}

		private void _DeviceListSaveLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				if (null == Device)
				{
					return;
				}

				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Title = "Save response list";
				saveFileDialog.InitialDirectory = Path.GetDirectoryName(this._ResponseFilePath);
				saveFileDialog.FileName = Path.GetFileName(this._ResponseFilePath);
				saveFileDialog.Filter = ResponseList.FileFilterAll;

				DialogResult dialogResult = saveFileDialog.ShowDialog();
				if (DialogResult.OK != dialogResult)
				{
					return;
				}

				Cursor.Current = Cursors.WaitCursor;

				// The format is forced to Xml before saving, whatever extension the user picks
				// under the all-files filter.
				this._DeviceList.FileFormat = ResponseFileFormats.Xml;
				this._DeviceList.Save(saveFileDialog.FileName);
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

		private void _DeviceListRestoreLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				if (null == Device)
				{
					return;
				}

				// Read lastly readed items from instrument, no lost modifications

				Device.FileResponse.RestoreContent();

				// The restore yields a new list object, so the device box needs its DataSource
				// reassigned. Marking is then recomputed against the unchanged file list.
				this._DeviceList = this._GetFromDevice();
				this._DeviceList.Sort();

				this._DeviceListBox.DataSource = this._DeviceList;

				this._UpdateMarking();
				this._DeviceListBox.UpdateItems();
				this._FileListBox.UpdateItems();
			}
			catch (Exception ex)
			{
				MessageBox.Error(ex);
			}
		}

		private void _FileListLoadLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.LoadResponseFile();
		}

		private void _FileListAppendLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.AppendResponseFile();
		}

		private void _FileListSaveLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.SaveResponseFile();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		

		/// <summary>
		/// Lays out a three-column table, with the instrument list on the left, a 110-pixel button
		/// column in the middle and the file list on the right. The title row comes first, then the
		/// lists, then rows of links.
		/// </summary>
		private void InitializeComponent()
		{
			this._DeviceListBox = new ResponseListBox();
			this._FileListBox = new ResponseListBox();
			this._ResponseRemoveButton = new Button();
			this._ResponseAddButton = new Button();
			this._FileListLoadLink = new LinkLabel();
			this._DeviceListTitleLabel = new Label();
			this._FileListTitleLabel = new Label();
			this._FileListAppendLink = new LinkLabel();
			this._FileListSaveLink = new LinkLabel();
			this._DeviceListSaveLink = new LinkLabel();
			this._DeviceListRestoreLink = new LinkLabel();
			this._TableLayoutPanel = new TableLayoutPanel();
			this._ButtonPanel = new Panel();
			this._ResponseItemsMismatchingTextLabel = new Label();
			this._DeviceListFreeSpaceLabel = new Label();
			this._TableLayoutPanel.SuspendLayout();
			this._ButtonPanel.SuspendLayout();
			base.SuspendLayout();
			this._DeviceListBox.Dock = DockStyle.Fill;
			this._DeviceListBox.DrawMode = DrawMode.OwnerDrawFixed;
			this._DeviceListBox.IntegralHeight = false;
			this._DeviceListBox.ItemHeight = 46;
			this._DeviceListBox.Location = new Point(7, 27);
			this._DeviceListBox.Name = "_DeviceListBox";
			this._DeviceListBox.ScrollAlwaysVisible = true;
			this._DeviceListBox.Size = new Size(249, 300);
			this._DeviceListBox.TabIndex = 1;
			this._DeviceListBox.Click += new EventHandler(this._DeviceListBox_Click);
			this._DeviceListBox.DoubleClick += new EventHandler(this._DeviceListBox_DoubleClick);
			this._FileListBox.Dock = DockStyle.Fill;
			this._FileListBox.DrawMode = DrawMode.OwnerDrawFixed;
			this._FileListBox.IntegralHeight = false;
			this._FileListBox.ItemHeight = 46;
			this._FileListBox.Location = new Point(372, 27);
			this._FileListBox.Name = "_FileListBox";
			this._FileListBox.ScrollAlwaysVisible = true;
			this._FileListBox.Size = new Size(249, 300);
			this._FileListBox.TabIndex = 1;
			this._FileListBox.Click += new EventHandler(this._FileListBox_Click);
			this._FileListBox.DoubleClick += new EventHandler(this._FileListBox_DoubleClick);
			this._ResponseRemoveButton.ImageAlign = ContentAlignment.TopCenter;
			this._ResponseRemoveButton.Location = new Point(5, 62);
			this._ResponseRemoveButton.Name = "_ResponseRemoveButton";
			this._ResponseRemoveButton.Size = new Size(94, 56);
			this._ResponseRemoveButton.TabIndex = 2;
			this._ResponseRemoveButton.Text = "Remove from instrument list";
			this._ResponseRemoveButton.TextAlign = ContentAlignment.BottomCenter;
			this._ResponseRemoveButton.UseVisualStyleBackColor = true;
			this._ResponseRemoveButton.Click += new EventHandler(this._ResponseRemoveButton_Click);
			this._ResponseAddButton.ImageAlign = ContentAlignment.TopCenter;
			this._ResponseAddButton.Location = new Point(5, 0);
			this._ResponseAddButton.Name = "_ResponseAddButton";
			this._ResponseAddButton.Size = new Size(94, 56);
			this._ResponseAddButton.TabIndex = 2;
			this._ResponseAddButton.Text = "Insert in instrument list";
			this._ResponseAddButton.TextAlign = ContentAlignment.BottomCenter;
			this._ResponseAddButton.UseVisualStyleBackColor = true;
			this._ResponseAddButton.Click += new EventHandler(this._ResponseAddButton_Click);
			this._FileListLoadLink.ActiveLinkColor = Color.SteelBlue;
			this._FileListLoadLink.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this._FileListLoadLink.LinkColor = Color.SteelBlue;
			this._FileListLoadLink.Location = new Point(372, 333);
			this._FileListLoadLink.Margin = new Padding(3);
			this._FileListLoadLink.Name = "_FileListLoadLink";
			this._FileListLoadLink.Size = new Size(240, 14);
			this._FileListLoadLink.TabIndex = 3;
			this._FileListLoadLink.TabStop = true;
			this._FileListLoadLink.Text = "Load response list from file ...";
			this._FileListLoadLink.VisitedLinkColor = Color.SteelBlue;
			this._FileListLoadLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this._FileListLoadLink_LinkClicked);
			this._TableLayoutPanel.SetColumnSpan(this._DeviceListTitleLabel, 2);
			this._DeviceListTitleLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this._DeviceListTitleLabel.ForeColor = Color.SteelBlue;
			this._DeviceListTitleLabel.Location = new Point(7, 7);
			this._DeviceListTitleLabel.Margin = new Padding(3);
			this._DeviceListTitleLabel.Name = "_DeviceListTitleLabel";
			this._DeviceListTitleLabel.Size = new Size(240, 14);
			this._DeviceListTitleLabel.TabIndex = 4;
			this._DeviceListTitleLabel.Text = "Response items in instrument";
			this._FileListTitleLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this._FileListTitleLabel.ForeColor = Color.SteelBlue;
			this._FileListTitleLabel.Location = new Point(372, 7);
			this._FileListTitleLabel.Margin = new Padding(3);
			this._FileListTitleLabel.Name = "_FileListTitleLabel";
			this._FileListTitleLabel.Size = new Size(240, 14);
			this._FileListTitleLabel.TabIndex = 4;
			this._FileListTitleLabel.Text = "Response items in file";
			this._FileListAppendLink.ActiveLinkColor = Color.SteelBlue;
			this._FileListAppendLink.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this._FileListAppendLink.LinkColor = Color.SteelBlue;
			this._FileListAppendLink.Location = new Point(372, 353);
			this._FileListAppendLink.Margin = new Padding(3);
			this._FileListAppendLink.Name = "_FileListAppendLink";
			this._FileListAppendLink.Size = new Size(240, 14);
			this._FileListAppendLink.TabIndex = 3;
			this._FileListAppendLink.TabStop = true;
			this._FileListAppendLink.Text = "Append response list from file ...";
			this._FileListAppendLink.VisitedLinkColor = Color.SteelBlue;
			this._FileListAppendLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this._FileListAppendLink_LinkClicked);
			this._FileListSaveLink.ActiveLinkColor = Color.SteelBlue;
			this._FileListSaveLink.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this._FileListSaveLink.LinkColor = Color.SteelBlue;
			this._FileListSaveLink.Location = new Point(372, 373);
			this._FileListSaveLink.Margin = new Padding(3);
			this._FileListSaveLink.Name = "_FileListSaveLink";
			this._FileListSaveLink.Size = new Size(240, 14);
			this._FileListSaveLink.TabIndex = 5;
			this._FileListSaveLink.TabStop = true;
			this._FileListSaveLink.Text = "Save response list to file ...";
			this._FileListSaveLink.VisitedLinkColor = Color.SteelBlue;
			this._FileListSaveLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this._FileListSaveLink_LinkClicked);
			this._DeviceListSaveLink.ActiveLinkColor = Color.SteelBlue;
			this._DeviceListSaveLink.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this._DeviceListSaveLink.LinkColor = Color.SteelBlue;
			this._DeviceListSaveLink.Location = new Point(7, 373);
			this._DeviceListSaveLink.Margin = new Padding(3);
			this._DeviceListSaveLink.Name = "_DeviceListSaveLink";
			this._DeviceListSaveLink.Size = new Size(240, 14);
			this._DeviceListSaveLink.TabIndex = 5;
			this._DeviceListSaveLink.TabStop = true;
			this._DeviceListSaveLink.Text = "Save response list to file ...";
			this._DeviceListSaveLink.VisitedLinkColor = Color.SteelBlue;
			this._DeviceListSaveLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this._DeviceListSaveLink_LinkClicked);
			this._DeviceListRestoreLink.ActiveLinkColor = Color.SteelBlue;
			this._DeviceListRestoreLink.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this._DeviceListRestoreLink.LinkColor = Color.SteelBlue;
			this._DeviceListRestoreLink.Location = new Point(7, 353);
			this._DeviceListRestoreLink.Margin = new Padding(3);
			this._DeviceListRestoreLink.Name = "_DeviceListRestoreLink";
			this._DeviceListRestoreLink.Size = new Size(240, 14);
			this._DeviceListRestoreLink.TabIndex = 5;
			this._DeviceListRestoreLink.TabStop = true;
			this._DeviceListRestoreLink.Text = "Restore last readed items from instrument";
			this._DeviceListRestoreLink.VisitedLinkColor = Color.SteelBlue;
			this._DeviceListRestoreLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this._DeviceListRestoreLink_LinkClicked);
			this._TableLayoutPanel.ColumnCount = 3;
			this._TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this._TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110f));
			this._TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this._TableLayoutPanel.Controls.Add(this._DeviceListTitleLabel, 0, 0);
			this._TableLayoutPanel.Controls.Add(this._FileListBox, 2, 1);
			this._TableLayoutPanel.Controls.Add(this._DeviceListBox, 0, 1);
			this._TableLayoutPanel.Controls.Add(this._FileListTitleLabel, 2, 0);
			this._TableLayoutPanel.Controls.Add(this._ButtonPanel, 1, 1);
			this._TableLayoutPanel.Controls.Add(this._DeviceListRestoreLink, 0, 3);
			this._TableLayoutPanel.Controls.Add(this._FileListSaveLink, 2, 4);
			this._TableLayoutPanel.Controls.Add(this._DeviceListSaveLink, 0, 4);
			this._TableLayoutPanel.Controls.Add(this._FileListLoadLink, 2, 2);
			this._TableLayoutPanel.Controls.Add(this._FileListAppendLink, 2, 3);
			this._TableLayoutPanel.Controls.Add(this._DeviceListFreeSpaceLabel, 0, 2);
			this._TableLayoutPanel.Dock = DockStyle.Fill;
			this._TableLayoutPanel.Location = new Point(6, 100);
			this._TableLayoutPanel.Name = "_TableLayoutPanel";
			this._TableLayoutPanel.Padding = new Padding(4);
			this._TableLayoutPanel.RowCount = 5;
			this._TableLayoutPanel.RowStyles.Add(new RowStyle());
			this._TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this._TableLayoutPanel.RowStyles.Add(new RowStyle());
			this._TableLayoutPanel.RowStyles.Add(new RowStyle());
			this._TableLayoutPanel.RowStyles.Add(new RowStyle());
			this._TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this._TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this._TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this._TableLayoutPanel.Size = new Size(628, 394);
			this._TableLayoutPanel.TabIndex = 6;
			this._ButtonPanel.Controls.Add(this._ResponseItemsMismatchingTextLabel);
			this._ButtonPanel.Controls.Add(this._ResponseAddButton);
			this._ButtonPanel.Controls.Add(this._ResponseRemoveButton);
			this._ButtonPanel.Dock = DockStyle.Fill;
			this._ButtonPanel.Location = new Point(262, 27);
			this._ButtonPanel.Name = "_ButtonPanel";
			this._ButtonPanel.Size = new Size(104, 300);
			this._ButtonPanel.TabIndex = 0;
			this._ResponseItemsMismatchingTextLabel.ForeColor = Color.FromArgb(192, 0, 0);
			this._ResponseItemsMismatchingTextLabel.Location = new Point(5, 131);
			this._ResponseItemsMismatchingTextLabel.Name = "_ResponseItemsMismatchingTextLabel";
			this._ResponseItemsMismatchingTextLabel.Size = new Size(94, 70);
			this._ResponseItemsMismatchingTextLabel.TabIndex = 3;
			this._ResponseItemsMismatchingTextLabel.Text = "Some response items have same ident but different content";
			this._DeviceListFreeSpaceLabel.AutoSize = true;
			this._DeviceListFreeSpaceLabel.Dock = DockStyle.Top;
			this._DeviceListFreeSpaceLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this._DeviceListFreeSpaceLabel.Location = new Point(7, 333);
			this._DeviceListFreeSpaceLabel.Margin = new Padding(3);
			this._DeviceListFreeSpaceLabel.Name = "_DeviceListFreeSpaceLabel";
			this._DeviceListFreeSpaceLabel.Size = new Size(249, 13);
			this._DeviceListFreeSpaceLabel.TabIndex = 6;
			this._DeviceListFreeSpaceLabel.Text = "Required space 2335 byte,  free 2334 byte";
			base.Controls.Add(this._TableLayoutPanel);
			base.Name = "PageResponse";
			base.Controls.SetChildIndex(this._TableLayoutPanel, 0);
			this._TableLayoutPanel.ResumeLayout(false);
			this._TableLayoutPanel.PerformLayout();
			this._ButtonPanel.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// The instrument list is always read again. The file list is read again only if the stored
		/// path exists, and a failed read keeps the previous file list. Both boxes are rebound
		/// because the list objects may be new.
		/// </summary>
		private void UpdateLists()
		{
			this._DeviceList = this._GetFromDevice();

			if (File.Exists(this._ResponseFilePath))
			{
				try
				{
					this._FileList = ResponseList.Create(this._ResponseFilePath);
				}
				catch (Exception)
				{
					
				}
			}

			this._DeviceListBox.DataSource = _DeviceList;
			this._FileListBox.DataSource = _FileList;

			this._UpdateMarking();
			this._DeviceListBox.UpdateItems();
			this._FileListBox.UpdateItems();
		}

		

		/// <summary>
		/// Tags each item by looking up its ident in the other list. With no match the tag is
		/// cleared, an Equals match marks it equal, and any other match marks it changed. Two
		/// passes are needed because each list holds its own item objects. For example, a file item
		/// "A" and an instrument item "A" with different content both end up marked changed.
		/// </summary>
		private void _UpdateMarking()
		{
			ResponseItem two;
			foreach (ResponseItem one in this._FileList)
			{
				two = this._DeviceList.FindByIdent(one.Ident);
				if (null == two)
				{
					one.ClearTag();
				}
				else if (two.Equals(one))
				{
					one.SetTagMarkEqual();
				}
				else
				{
					one.SetTagMarkChanged();
				}
			}

			foreach (ResponseItem one in this._DeviceList)
			{
				two = this._FileList.FindByIdent(one.Ident);
				if (null == two)
				{
					one.ClearTag();
				}
				else if (two.Equals(one))
				{
					one.SetTagMarkEqual();
				}
				else
				{
					one.SetTagMarkChanged();
				}
			}
		}

		/// <summary>
		/// Returns an empty list rather than null when there is no device, so callers can enumerate
		/// the result without checks.
		/// </summary>
		private ResponseList _GetFromDevice()
		{
			if (null == Device)
				return new ResponseList();

			DeviceXmlFile file = Device.FileResponse;
			return ResponseList.CreateFromDeviceXml(file);
		}

		/// <summary>
		/// Writes the given list into the device's response file. It does nothing when no device is
		/// connected.
		/// </summary>
		private void _UpdateDevice(ResponseList list)
		{
			if (null == Device)
				return;

			list.SaveToDeviceXml(Device.FileResponse);
		}

		/// <summary>
		/// Works like the add button, except that the new items always go at the end. Selected
		/// idents that are already in the instrument list are listed in a warning, and then the
		/// remaining items are still added if they fit.
		/// </summary>
		private void AddResponsesToDeviceList()
		{
			try
			{
				if (null == Device)
				{
					return;
				}

				if (0 == this._FileListBox.SelectedItems.Count)
				{
					return;
				}

				ResponseList rlIns = new ResponseList();
				ResponseList rlMark = new ResponseList();
				List<ResponseItem> conflictingIdents = new List<ResponseItem>();

				foreach (ResponseItem responseItem in this._FileListBox.SelectedItems)
				{
					if (this._DeviceList.ContainsIdent(responseItem.Ident))
						conflictingIdents.Add(responseItem);
					else
					{
						rlIns.Add(responseItem);
						rlMark.Add((ResponseItem)responseItem.Clone());
					}
				}

				if (conflictingIdents.Count != 0)
				{
					string txt = "The following idents are already in instrument\n\n";
					foreach (ResponseItem item in conflictingIdents)
						txt += "  " + item.Ident + "\n";

					MessageBox.Warning(txt);
				}

				ResponseList newlist = new ResponseList();
				newlist.AddRange(_DeviceList);
				newlist.AddRange(rlMark);

				int req = newlist.ToDeviceXmlText().Length;
				int max = Device.FileResponse.MaxSize;
				if (req >= max)
				{
					string msg = "Not enough space in instrument";
					MessageBox.Warning(msg);
					return;
				}

				this._DeviceList.AddRange(rlMark);

				this._UpdateDevice(this._DeviceList);

				this._UpdateMarking();
				this._DeviceListBox.UpdateItems(rlMark);
				this._FileListBox.UpdateItems(rlIns);
			}
			catch (Exception ex)
			{
				MessageBox.Error(ex);
			}
		}
	}
}
