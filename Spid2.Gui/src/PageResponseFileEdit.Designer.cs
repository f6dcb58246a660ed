namespace Spid2.Gui
{
    partial class PageResponseFileEdit
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._FileListBox = new Norletec.Instruments.Response.ResponseListBox();
            this._ResponseRemoveButton = new System.Windows.Forms.Button();
            this._ResponseCreateButton = new System.Windows.Forms.Button();
            this._FileListLoadLink = new System.Windows.Forms.LinkLabel();
            this._SelectedItemInfoLabel = new System.Windows.Forms.Label();
            this._FileListTitleLabel = new System.Windows.Forms.Label();
            this._FileListAppendLink = new System.Windows.Forms.LinkLabel();
            this._FileListSaveLink = new System.Windows.Forms.LinkLabel();
            this._TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ButtonPanel = new System.Windows.Forms.Panel();
            this._ResponseUpdateButton = new System.Windows.Forms.Button();
            this._ResponseItemInfoLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._IdentDescrLabel = new System.Windows.Forms.Label();
            this._DescriptionDescrLabel = new System.Windows.Forms.Label();
            this._DisplayDescrLabel = new System.Windows.Forms.Label();
            this._FactorDescrLabel = new System.Windows.Forms.Label();
            this._HintValueLabel = new System.Windows.Forms.Label();
            this._IdentValueTextBox = new System.Windows.Forms.TextBox();
            this._DescriptionValueTextBox = new System.Windows.Forms.TextBox();
            this._DisplayValueTextBox = new System.Windows.Forms.TextBox();
            this._FactorValueTextBox = new System.Windows.Forms.TextBox();
            this._TableLayoutPanel.SuspendLayout();
            this._ButtonPanel.SuspendLayout();
            this._ResponseItemInfoLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _FileListBox
            // 
            this._FileListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._FileListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._FileListBox.IntegralHeight = false;
            this._FileListBox.ItemHeight = 46;
            this._FileListBox.Location = new System.Drawing.Point(372, 27);
            this._FileListBox.Name = "_FileListBox";
            this._FileListBox.ScrollAlwaysVisible = true;
            this._FileListBox.Size = new System.Drawing.Size(249, 388);
            this._FileListBox.TabIndex = 1;
            this._FileListBox.SelectedIndexChanged += new System.EventHandler(this._FileListBox_SelectedIndexChanged);
            // 
            // _ResponseRemoveButton
            // 
            this._ResponseRemoveButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this._ResponseRemoveButton.Location = new System.Drawing.Point(5, 124);
            this._ResponseRemoveButton.Name = "_ResponseRemoveButton";
            this._ResponseRemoveButton.Size = new System.Drawing.Size(94, 56);
            this._ResponseRemoveButton.TabIndex = 2;
            this._ResponseRemoveButton.Text = "Remove response in file";
            this._ResponseRemoveButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._ResponseRemoveButton.UseVisualStyleBackColor = true;
            this._ResponseRemoveButton.Click += new System.EventHandler(this._ResponseRemoveButton_Click);
            // 
            // _ResponseCreateButton
            // 
            this._ResponseCreateButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this._ResponseCreateButton.Location = new System.Drawing.Point(5, 0);
            this._ResponseCreateButton.Name = "_ResponseCreateButton";
            this._ResponseCreateButton.Size = new System.Drawing.Size(94, 56);
            this._ResponseCreateButton.TabIndex = 2;
            this._ResponseCreateButton.Text = "Create default response item";
            this._ResponseCreateButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._ResponseCreateButton.UseVisualStyleBackColor = true;
            this._ResponseCreateButton.Click += new System.EventHandler(this._ResponseCreateButton_Click);
            // 
            // _FileListLoadLink
            // 
            this._FileListLoadLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._FileListLoadLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._FileListLoadLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._FileListLoadLink.Location = new System.Drawing.Point(372, 421);
            this._FileListLoadLink.Margin = new System.Windows.Forms.Padding(3);
            this._FileListLoadLink.Name = "_FileListLoadLink";
            this._FileListLoadLink.Size = new System.Drawing.Size(240, 14);
            this._FileListLoadLink.TabIndex = 3;
            this._FileListLoadLink.TabStop = true;
            this._FileListLoadLink.Text = "Load response list from file ...";
            this._FileListLoadLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._FileListLoadLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._FileListLoadLink_LinkClicked);
            // 
            // _SelectedItemInfoLabel
            // 
            this._SelectedItemInfoLabel.AutoSize = true;
            this._TableLayoutPanel.SetColumnSpan(this._SelectedItemInfoLabel, 2);
            this._SelectedItemInfoLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._SelectedItemInfoLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this._SelectedItemInfoLabel.Location = new System.Drawing.Point(7, 7);
            this._SelectedItemInfoLabel.Margin = new System.Windows.Forms.Padding(3);
            this._SelectedItemInfoLabel.Name = "_SelectedItemInfoLabel";
            this._SelectedItemInfoLabel.Size = new System.Drawing.Size(160, 13);
            this._SelectedItemInfoLabel.TabIndex = 4;
            this._SelectedItemInfoLabel.Text = "Response item information";
            // 
            // _FileListTitleLabel
            // 
            this._FileListTitleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FileListTitleLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this._FileListTitleLabel.Location = new System.Drawing.Point(372, 7);
            this._FileListTitleLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileListTitleLabel.Name = "_FileListTitleLabel";
            this._FileListTitleLabel.Size = new System.Drawing.Size(240, 14);
            this._FileListTitleLabel.TabIndex = 4;
            this._FileListTitleLabel.Text = "Response items in file";
            // 
            // _FileListAppendLink
            // 
            this._FileListAppendLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._FileListAppendLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._FileListAppendLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._FileListAppendLink.Location = new System.Drawing.Point(372, 441);
            this._FileListAppendLink.Margin = new System.Windows.Forms.Padding(3);
            this._FileListAppendLink.Name = "_FileListAppendLink";
            this._FileListAppendLink.Size = new System.Drawing.Size(240, 14);
            this._FileListAppendLink.TabIndex = 3;
            this._FileListAppendLink.TabStop = true;
            this._FileListAppendLink.Text = "Append response list from file ...";
            this._FileListAppendLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._FileListAppendLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._FileListAppendLink_LinkClicked);
            // 
            // _FileListSaveLink
            // 
            this._FileListSaveLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._FileListSaveLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._FileListSaveLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._FileListSaveLink.Location = new System.Drawing.Point(372, 461);
            this._FileListSaveLink.Margin = new System.Windows.Forms.Padding(3);
            this._FileListSaveLink.Name = "_FileListSaveLink";
            this._FileListSaveLink.Size = new System.Drawing.Size(240, 14);
            this._FileListSaveLink.TabIndex = 5;
            this._FileListSaveLink.TabStop = true;
            this._FileListSaveLink.Text = "Save response list to file ...";
            this._FileListSaveLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._FileListSaveLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._FileListSaveLink_LinkClicked);
            // 
            // _TableLayoutPanel
            // 
            this._TableLayoutPanel.ColumnCount = 3;
            this._TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this._TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._TableLayoutPanel.Controls.Add(this._SelectedItemInfoLabel, 0, 0);
            this._TableLayoutPanel.Controls.Add(this._FileListBox, 2, 1);
            this._TableLayoutPanel.Controls.Add(this._FileListTitleLabel, 2, 0);
            this._TableLayoutPanel.Controls.Add(this._ButtonPanel, 1, 1);
            this._TableLayoutPanel.Controls.Add(this._FileListSaveLink, 2, 4);
            this._TableLayoutPanel.Controls.Add(this._FileListLoadLink, 2, 2);
            this._TableLayoutPanel.Controls.Add(this._FileListAppendLink, 2, 3);
            this._TableLayoutPanel.Controls.Add(this._ResponseItemInfoLayoutPanel, 0, 1);
            this._TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._TableLayoutPanel.Location = new System.Drawing.Point(6, 12);
            this._TableLayoutPanel.Name = "_TableLayoutPanel";
            this._TableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this._TableLayoutPanel.RowCount = 5;
            this._TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._TableLayoutPanel.Size = new System.Drawing.Size(628, 482);
            this._TableLayoutPanel.TabIndex = 6;
            // 
            // _ButtonPanel
            // 
            this._ButtonPanel.Controls.Add(this._ResponseUpdateButton);
            this._ButtonPanel.Controls.Add(this._ResponseCreateButton);
            this._ButtonPanel.Controls.Add(this._ResponseRemoveButton);
            this._ButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ButtonPanel.Location = new System.Drawing.Point(262, 27);
            this._ButtonPanel.Name = "_ButtonPanel";
            this._ButtonPanel.Size = new System.Drawing.Size(104, 388);
            this._ButtonPanel.TabIndex = 0;
            // 
            // _ResponseUpdateButton
            // 
            this._ResponseUpdateButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this._ResponseUpdateButton.Location = new System.Drawing.Point(5, 62);
            this._ResponseUpdateButton.Name = "_ResponseUpdateButton";
            this._ResponseUpdateButton.Size = new System.Drawing.Size(94, 56);
            this._ResponseUpdateButton.TabIndex = 2;
            this._ResponseUpdateButton.Text = "Update response to file";
            this._ResponseUpdateButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._ResponseUpdateButton.UseVisualStyleBackColor = true;
            this._ResponseUpdateButton.Click += new System.EventHandler(this._ResponseUpdateButton_Click);
            // 
            // _ResponseItemInfoLayoutPanel
            // 
            this._ResponseItemInfoLayoutPanel.ColumnCount = 3;
            this._ResponseItemInfoLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this._ResponseItemInfoLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._ResponseItemInfoLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this._ResponseItemInfoLayoutPanel.Controls.Add(this._IdentDescrLabel, 0, 0);
            this._ResponseItemInfoLayoutPanel.Controls.Add(this._DescriptionDescrLabel, 0, 2);
            this._ResponseItemInfoLayoutPanel.Controls.Add(this._DisplayDescrLabel, 0, 4);
            this._ResponseItemInfoLayoutPanel.Controls.Add(this._FactorDescrLabel, 0, 6);
            this._ResponseItemInfoLayoutPanel.Controls.Add(this._HintValueLabel, 0, 9);
            this._ResponseItemInfoLayoutPanel.Controls.Add(this._IdentValueTextBox, 1, 1);
            this._ResponseItemInfoLayoutPanel.Controls.Add(this._DescriptionValueTextBox, 1, 3);
            this._ResponseItemInfoLayoutPanel.Controls.Add(this._DisplayValueTextBox, 1, 5);
            this._ResponseItemInfoLayoutPanel.Controls.Add(this._FactorValueTextBox, 1, 7);
            this._ResponseItemInfoLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ResponseItemInfoLayoutPanel.Location = new System.Drawing.Point(7, 27);
            this._ResponseItemInfoLayoutPanel.Name = "_ResponseItemInfoLayoutPanel";
            this._ResponseItemInfoLayoutPanel.RowCount = 10;
            this._ResponseItemInfoLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ResponseItemInfoLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ResponseItemInfoLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ResponseItemInfoLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ResponseItemInfoLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ResponseItemInfoLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ResponseItemInfoLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ResponseItemInfoLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ResponseItemInfoLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this._ResponseItemInfoLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._ResponseItemInfoLayoutPanel.Size = new System.Drawing.Size(249, 388);
            this._ResponseItemInfoLayoutPanel.TabIndex = 6;
            // 
            // _IdentDescrLabel
            // 
            this._IdentDescrLabel.AutoSize = true;
            this._ResponseItemInfoLayoutPanel.SetColumnSpan(this._IdentDescrLabel, 2);
            this._IdentDescrLabel.Location = new System.Drawing.Point(3, 8);
            this._IdentDescrLabel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this._IdentDescrLabel.Name = "_IdentDescrLabel";
            this._IdentDescrLabel.Size = new System.Drawing.Size(144, 13);
            this._IdentDescrLabel.TabIndex = 3;
            this._IdentDescrLabel.Text = "Ident (must be unique in list)";
            // 
            // _DescriptionDescrLabel
            // 
            this._DescriptionDescrLabel.AutoSize = true;
            this._ResponseItemInfoLayoutPanel.SetColumnSpan(this._DescriptionDescrLabel, 2);
            this._DescriptionDescrLabel.Location = new System.Drawing.Point(3, 65);
            this._DescriptionDescrLabel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this._DescriptionDescrLabel.Name = "_DescriptionDescrLabel";
            this._DescriptionDescrLabel.Size = new System.Drawing.Size(138, 13);
            this._DescriptionDescrLabel.TabIndex = 3;
            this._DescriptionDescrLabel.Text = "Description (real gas name)";
            // 
            // _DisplayDescrLabel
            // 
            this._DisplayDescrLabel.AutoSize = true;
            this._ResponseItemInfoLayoutPanel.SetColumnSpan(this._DisplayDescrLabel, 2);
            this._DisplayDescrLabel.Location = new System.Drawing.Point(3, 122);
            this._DisplayDescrLabel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this._DisplayDescrLabel.Name = "_DisplayDescrLabel";
            this._DisplayDescrLabel.Size = new System.Drawing.Size(209, 13);
            this._DisplayDescrLabel.TabIndex = 3;
            this._DisplayDescrLabel.Text = "Response (instrument gas name indicator)";
            // 
            // _FactorDescrLabel
            // 
            this._FactorDescrLabel.AutoSize = true;
            this._ResponseItemInfoLayoutPanel.SetColumnSpan(this._FactorDescrLabel, 2);
            this._FactorDescrLabel.Location = new System.Drawing.Point(3, 179);
            this._FactorDescrLabel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this._FactorDescrLabel.Name = "_FactorDescrLabel";
            this._FactorDescrLabel.Size = new System.Drawing.Size(173, 13);
            this._FactorDescrLabel.TabIndex = 3;
            this._FactorDescrLabel.Text = "Factor (numerical response factor)";
            // 
            // _HintValueLabel
            // 
            this._HintValueLabel.AutoSize = true;
            this._ResponseItemInfoLayoutPanel.SetColumnSpan(this._HintValueLabel, 2);
            this._HintValueLabel.ForeColor = System.Drawing.Color.Red;
            this._HintValueLabel.Location = new System.Drawing.Point(3, 239);
            this._HintValueLabel.Margin = new System.Windows.Forms.Padding(3);
            this._HintValueLabel.Name = "_HintValueLabel";
            this._HintValueLabel.Size = new System.Drawing.Size(26, 13);
            this._HintValueLabel.TabIndex = 3;
            this._HintValueLabel.Text = "Hint";
            // 
            // _IdentValueTextBox
            // 
            this._IdentValueTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this._IdentValueTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._IdentValueTextBox.Location = new System.Drawing.Point(53, 32);
            this._IdentValueTextBox.Name = "_IdentValueTextBox";
            this._IdentValueTextBox.Size = new System.Drawing.Size(185, 22);
            this._IdentValueTextBox.TabIndex = 11;
            this._IdentValueTextBox.Tag = "";
            this._IdentValueTextBox.TextChanged += new System.EventHandler(this._EditItem_TextChanged);
            // 
            // _DescriptionValueTextBox
            // 
            this._DescriptionValueTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this._DescriptionValueTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DescriptionValueTextBox.Location = new System.Drawing.Point(53, 89);
            this._DescriptionValueTextBox.Name = "_DescriptionValueTextBox";
            this._DescriptionValueTextBox.Size = new System.Drawing.Size(185, 22);
            this._DescriptionValueTextBox.TabIndex = 11;
            this._DescriptionValueTextBox.Tag = "";
            this._DescriptionValueTextBox.TextChanged += new System.EventHandler(this._EditItem_TextChanged);
            // 
            // _DisplayValueTextBox
            // 
            this._DisplayValueTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this._DisplayValueTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DisplayValueTextBox.Location = new System.Drawing.Point(53, 146);
            this._DisplayValueTextBox.Name = "_DisplayValueTextBox";
            this._DisplayValueTextBox.Size = new System.Drawing.Size(185, 22);
            this._DisplayValueTextBox.TabIndex = 11;
            this._DisplayValueTextBox.Tag = "";
            this._DisplayValueTextBox.TextChanged += new System.EventHandler(this._EditItem_TextChanged);
            // 
            // _FactorValueTextBox
            // 
            this._FactorValueTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this._FactorValueTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FactorValueTextBox.Location = new System.Drawing.Point(53, 203);
            this._FactorValueTextBox.Name = "_FactorValueTextBox";
            this._FactorValueTextBox.Size = new System.Drawing.Size(185, 22);
            this._FactorValueTextBox.TabIndex = 11;
            this._FactorValueTextBox.Tag = "";
            this._FactorValueTextBox.TextChanged += new System.EventHandler(this._EditItem_TextChanged);
            // 
            // PageResponseFileEdit
            // 
            this.Controls.Add(this._TableLayoutPanel);
            this.Name = "PageResponseFileEdit";
            this._TableLayoutPanel.ResumeLayout(false);
            this._TableLayoutPanel.PerformLayout();
            this._ButtonPanel.ResumeLayout(false);
            this._ResponseItemInfoLayoutPanel.ResumeLayout(false);
            this._ResponseItemInfoLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Norletec.Instruments.Response.ResponseListBox _FileListBox;
        private System.Windows.Forms.Button _ResponseRemoveButton;
        private System.Windows.Forms.Button _ResponseCreateButton;
        private System.Windows.Forms.LinkLabel _FileListLoadLink;
        private System.Windows.Forms.Label _SelectedItemInfoLabel;
        private System.Windows.Forms.Label _FileListTitleLabel;
        private System.Windows.Forms.LinkLabel _FileListAppendLink;
        private System.Windows.Forms.LinkLabel _FileListSaveLink;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel;
        private System.Windows.Forms.Panel _ButtonPanel;
        private System.Windows.Forms.TableLayoutPanel _ResponseItemInfoLayoutPanel;
        private System.Windows.Forms.Label _IdentDescrLabel;
        private System.Windows.Forms.Label _DescriptionDescrLabel;
        private System.Windows.Forms.Label _DisplayDescrLabel;
        private System.Windows.Forms.Label _FactorDescrLabel;
        private System.Windows.Forms.TextBox _IdentValueTextBox;
        private System.Windows.Forms.TextBox _DescriptionValueTextBox;
        private System.Windows.Forms.TextBox _DisplayValueTextBox;
        private System.Windows.Forms.TextBox _FactorValueTextBox;
        private System.Windows.Forms.Label _HintValueLabel;
        private System.Windows.Forms.Button _ResponseUpdateButton;
    }
}
