using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Norletec.Meas;
using Norletec.Instruments.Response;
using Spid2.Device;
namespace Spid2.Gui
{
    partial class PageSettings
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.LinkLabel _DebugSettings_Link;
		private System.Windows.Forms.TableLayoutPanel _LayoutPanel;
		private System.Windows.Forms.Label _AlarmSettingsTitleLabel;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label _AlarmLoDescrLabel;
		private System.Windows.Forms.Label _AlarmHiDescrLabel;
		private System.Windows.Forms.Label _AlarmLoValueLabel;
		private System.Windows.Forms.Label _AlarmHiValueLabel;
		private System.Windows.Forms.Label _ModbusSlaveDescrLabel;
		private System.Windows.Forms.Label _ModbusTermDescrLabel;
		private System.Windows.Forms.Label _ModbusBaudrateDescrLabel;
		private System.Windows.Forms.Label _ModbusModeDescrLabel;
		private System.Windows.Forms.Label _ModbusSlaveValueLabel;
		private System.Windows.Forms.Label _ModbusBaudrateValueLabel;
		private System.Windows.Forms.Label _ModbusTermValueLabel;
		private System.Windows.Forms.Label _ResponseDescrLabel;
		private System.Windows.Forms.Label _ResponseValueLabel;
		private System.Windows.Forms.Label _UserSettingsTitleLabel;
		private System.Windows.Forms.Label _UserDepartmentDescrLabel;
		private System.Windows.Forms.Label _UserDepartmentValueLabel;
		private System.Windows.Forms.Label _UserLocationDescrLabel;
		private System.Windows.Forms.Label _UserLocationValueLabel;
		private System.Windows.Forms.Label _UserDeviceNameDescrLabel;
		private System.Windows.Forms.Label _UserDeviceNameValueLabel;
		private System.Windows.Forms.LinkLabel _ChangeAlarmSettingsLink;
		private System.Windows.Forms.LinkLabel _ChangeModbusSettingsLink;
		private System.Windows.Forms.LinkLabel _ChangeUserSettingsLink;
		private System.Windows.Forms.Label _CurloopTitleLabel;
		private System.Windows.Forms.LinkLabel _ChangeCurloopSettingsLink;
		private System.Windows.Forms.Label _CurloopOutputDescrLabel;
		private System.Windows.Forms.Label _CurloopSignalDescrLabel;
		private System.Windows.Forms.Label _CurloopSignalValueLabel;
		private System.Windows.Forms.Label _CurloopOutputValueLabel;
		private System.Windows.Forms.Label _AutoPurgeSettingsTitleLabel;
		private System.Windows.Forms.LinkLabel _ChangeMeasSettingsLink;
		private System.Windows.Forms.Label _ModbusModeValueLabel;
		private System.Windows.Forms.Label _DeviceTitleLabel;
		private System.Windows.Forms.Label _DeviceTypeDescrLabel;
		private System.Windows.Forms.Label _DeviceTypeValueLabel;
		private System.Windows.Forms.Label _DeviceRangeDescrLabel;
		private System.Windows.Forms.Label _DeviceRangeValueLabel;
		private System.Windows.Forms.LinkLabel _ChangeDeviceConfigLink;
		private System.Windows.Forms.LinkLabel _DevelopmentSnapshotSaveLink;
		private System.Windows.Forms.Label _ResponseSettingTitleLabel;
		private System.Windows.Forms.LinkLabel _ChangeResponseSettingsLink;
		private System.Windows.Forms.Label _AutoPurgePurgeTimeDescrLabel;
		private System.Windows.Forms.Label _AutoPurgePurgeTimeValueLabel;
		private System.Windows.Forms.Label _AutoPurgeMeasTimeDescrLabel;
		private System.Windows.Forms.Label _AutoPurgeMeasTimeValueLabel;
		private System.Windows.Forms.Label _UserPasswordDescrLabel;
		private System.Windows.Forms.Label _UserPasswordValueLabel;
		private System.Windows.Forms.LinkLabel _OpenDataFolderLinkLabel;
		private System.Windows.Forms.LinkLabel _CalibrateCurloopLink;
		#region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this._DebugSettings_Link = new System.Windows.Forms.LinkLabel();
			this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._AutoPurgeSettingsTitleLabel = new System.Windows.Forms.Label();
			this._ChangeMeasSettingsLink = new System.Windows.Forms.LinkLabel();
			this._DeviceTitleLabel = new System.Windows.Forms.Label();
			this._DeviceTypeDescrLabel = new System.Windows.Forms.Label();
			this._DeviceTypeValueLabel = new System.Windows.Forms.Label();
			this._DeviceRangeDescrLabel = new System.Windows.Forms.Label();
			this._DeviceRangeValueLabel = new System.Windows.Forms.Label();
			this._ChangeDeviceConfigLink = new System.Windows.Forms.LinkLabel();
			this._ResponseDescrLabel = new System.Windows.Forms.Label();
			this._ResponseValueLabel = new System.Windows.Forms.Label();
			this._ResponseSettingTitleLabel = new System.Windows.Forms.Label();
			this._ChangeResponseSettingsLink = new System.Windows.Forms.LinkLabel();
			this._UserSettingsTitleLabel = new System.Windows.Forms.Label();
			this._UserDeviceNameDescrLabel = new System.Windows.Forms.Label();
			this._UserDepartmentDescrLabel = new System.Windows.Forms.Label();
			this._UserLocationDescrLabel = new System.Windows.Forms.Label();
			this._UserDepartmentValueLabel = new System.Windows.Forms.Label();
			this._ChangeUserSettingsLink = new System.Windows.Forms.LinkLabel();
			this._UserDeviceNameValueLabel = new System.Windows.Forms.Label();
			this._UserLocationValueLabel = new System.Windows.Forms.Label();
			this._AutoPurgePurgeTimeDescrLabel = new System.Windows.Forms.Label();
			this._AutoPurgePurgeTimeValueLabel = new System.Windows.Forms.Label();
			this._AutoPurgeMeasTimeDescrLabel = new System.Windows.Forms.Label();
			this._AutoPurgeMeasTimeValueLabel = new System.Windows.Forms.Label();
			this._AlarmSettingsTitleLabel = new System.Windows.Forms.Label();
			this._AlarmLoDescrLabel = new System.Windows.Forms.Label();
			this._AlarmHiDescrLabel = new System.Windows.Forms.Label();
			this._AlarmLoValueLabel = new System.Windows.Forms.Label();
			this._AlarmHiValueLabel = new System.Windows.Forms.Label();
			this._ChangeAlarmSettingsLink = new System.Windows.Forms.LinkLabel();
			this._CurloopSignalDescrLabel = new System.Windows.Forms.Label();
			this._CurloopSignalValueLabel = new System.Windows.Forms.Label();
			this._CurloopOutputValueLabel = new System.Windows.Forms.Label();
			this._ChangeCurloopSettingsLink = new System.Windows.Forms.LinkLabel();
			this._CurloopOutputDescrLabel = new System.Windows.Forms.Label();
			this._CurloopTitleLabel = new System.Windows.Forms.Label();
			this._ModbusTermDescrLabel = new System.Windows.Forms.Label();
			this._ModbusTermValueLabel = new System.Windows.Forms.Label();
			this._ModbusBaudrateValueLabel = new System.Windows.Forms.Label();
			this._ModbusBaudrateDescrLabel = new System.Windows.Forms.Label();
			this._ModbusModeDescrLabel = new System.Windows.Forms.Label();
			this._ModbusModeValueLabel = new System.Windows.Forms.Label();
			this._ModbusSlaveDescrLabel = new System.Windows.Forms.Label();
			this._ModbusSlaveValueLabel = new System.Windows.Forms.Label();
			this._ChangeModbusSettingsLink = new System.Windows.Forms.LinkLabel();
			this.label8 = new System.Windows.Forms.Label();
			this._UserPasswordDescrLabel = new System.Windows.Forms.Label();
			this._UserPasswordValueLabel = new System.Windows.Forms.Label();
			this._DevelopmentSnapshotSaveLink = new System.Windows.Forms.LinkLabel();
			this._OpenDataFolderLinkLabel = new System.Windows.Forms.LinkLabel();
			this._CalibrateCurloopLink = new System.Windows.Forms.LinkLabel();
			this._LayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _DebugSettings_Link
			// 
			this._DebugSettings_Link.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._DebugSettings_Link.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._DebugSettings_Link, 4);
			this._DebugSettings_Link.LinkColor = System.Drawing.Color.SteelBlue;
			this._DebugSettings_Link.Location = new System.Drawing.Point(23, 364);
			this._DebugSettings_Link.Margin = new System.Windows.Forms.Padding(3);
			this._DebugSettings_Link.Name = "_DebugSettings_Link";
			this._DebugSettings_Link.Size = new System.Drawing.Size(96, 13);
			this._DebugSettings_Link.TabIndex = 1;
			this._DebugSettings_Link.TabStop = true;
			this._DebugSettings_Link.Text = "DBG show settings";
			this._DebugSettings_Link.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this._DebugSettings_Link.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._DebugSettings_Link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._DebugSettings_Link_LinkClicked);
			// 
			// _LayoutPanel
			// 
			this._LayoutPanel.ColumnCount = 9;
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this._LayoutPanel.Controls.Add(this._AutoPurgeSettingsTitleLabel, 5, 0);
			this._LayoutPanel.Controls.Add(this._ChangeMeasSettingsLink, 8, 0);
			this._LayoutPanel.Controls.Add(this._DeviceTitleLabel, 0, 0);
			this._LayoutPanel.Controls.Add(this._DeviceTypeDescrLabel, 1, 1);
			this._LayoutPanel.Controls.Add(this._DeviceTypeValueLabel, 2, 1);
			this._LayoutPanel.Controls.Add(this._DeviceRangeDescrLabel, 1, 2);
			this._LayoutPanel.Controls.Add(this._DeviceRangeValueLabel, 2, 2);
			this._LayoutPanel.Controls.Add(this._ChangeDeviceConfigLink, 3, 0);
			this._LayoutPanel.Controls.Add(this._ResponseDescrLabel, 6, 5);
			this._LayoutPanel.Controls.Add(this._ResponseValueLabel, 7, 5);
			this._LayoutPanel.Controls.Add(this._ResponseSettingTitleLabel, 5, 4);
			this._LayoutPanel.Controls.Add(this._ChangeResponseSettingsLink, 8, 4);
			this._LayoutPanel.Controls.Add(this._UserSettingsTitleLabel, 0, 4);
			this._LayoutPanel.Controls.Add(this._UserDeviceNameDescrLabel, 1, 5);
			this._LayoutPanel.Controls.Add(this._UserDepartmentDescrLabel, 1, 6);
			this._LayoutPanel.Controls.Add(this._UserLocationDescrLabel, 1, 7);
			this._LayoutPanel.Controls.Add(this._UserDepartmentValueLabel, 2, 6);
			this._LayoutPanel.Controls.Add(this._ChangeUserSettingsLink, 3, 4);
			this._LayoutPanel.Controls.Add(this._UserDeviceNameValueLabel, 2, 5);
			this._LayoutPanel.Controls.Add(this._UserLocationValueLabel, 2, 7);
			this._LayoutPanel.Controls.Add(this._AutoPurgePurgeTimeDescrLabel, 6, 1);
			this._LayoutPanel.Controls.Add(this._AutoPurgePurgeTimeValueLabel, 7, 1);
			this._LayoutPanel.Controls.Add(this._AutoPurgeMeasTimeDescrLabel, 6, 2);
			this._LayoutPanel.Controls.Add(this._AutoPurgeMeasTimeValueLabel, 7, 2);
			this._LayoutPanel.Controls.Add(this._AlarmSettingsTitleLabel, 5, 7);
			this._LayoutPanel.Controls.Add(this._AlarmLoDescrLabel, 6, 8);
			this._LayoutPanel.Controls.Add(this._AlarmHiDescrLabel, 6, 9);
			this._LayoutPanel.Controls.Add(this._AlarmLoValueLabel, 7, 8);
			this._LayoutPanel.Controls.Add(this._AlarmHiValueLabel, 7, 9);
			this._LayoutPanel.Controls.Add(this._ChangeAlarmSettingsLink, 8, 7);
			this._LayoutPanel.Controls.Add(this._CurloopSignalDescrLabel, 1, 18);
			this._LayoutPanel.Controls.Add(this._CurloopSignalValueLabel, 2, 18);
			this._LayoutPanel.Controls.Add(this._CurloopOutputValueLabel, 2, 17);
			this._LayoutPanel.Controls.Add(this._ChangeCurloopSettingsLink, 3, 16);
			this._LayoutPanel.Controls.Add(this._CurloopOutputDescrLabel, 1, 17);
			this._LayoutPanel.Controls.Add(this._CurloopTitleLabel, 0, 16);
			this._LayoutPanel.Controls.Add(this._ModbusTermDescrLabel, 1, 14);
			this._LayoutPanel.Controls.Add(this._ModbusTermValueLabel, 2, 14);
			this._LayoutPanel.Controls.Add(this._ModbusBaudrateValueLabel, 2, 13);
			this._LayoutPanel.Controls.Add(this._ModbusBaudrateDescrLabel, 1, 13);
			this._LayoutPanel.Controls.Add(this._ModbusModeDescrLabel, 1, 12);
			this._LayoutPanel.Controls.Add(this._ModbusModeValueLabel, 2, 12);
			this._LayoutPanel.Controls.Add(this._ModbusSlaveDescrLabel, 1, 11);
			this._LayoutPanel.Controls.Add(this._ModbusSlaveValueLabel, 2, 11);
			this._LayoutPanel.Controls.Add(this._ChangeModbusSettingsLink, 3, 10);
			this._LayoutPanel.Controls.Add(this.label8, 0, 10);
			this._LayoutPanel.Controls.Add(this._UserPasswordDescrLabel, 1, 8);
			this._LayoutPanel.Controls.Add(this._UserPasswordValueLabel, 2, 8);
			this._LayoutPanel.Controls.Add(this._DevelopmentSnapshotSaveLink, 5, 19);
			this._LayoutPanel.Controls.Add(this._OpenDataFolderLinkLabel, 5, 18);
			this._LayoutPanel.Controls.Add(this._CalibrateCurloopLink, 3, 18);
			this._LayoutPanel.Controls.Add(this._DebugSettings_Link, 1, 19);
			this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._LayoutPanel.Location = new System.Drawing.Point(6, 100);
			this._LayoutPanel.Name = "_LayoutPanel";
			this._LayoutPanel.RowCount = 21;
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.Size = new System.Drawing.Size(628, 394);
			this._LayoutPanel.TabIndex = 2;
			// 
			// _AutoPurgeSettingsTitleLabel
			// 
			this._AutoPurgeSettingsTitleLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._AutoPurgeSettingsTitleLabel, 3);
			this._AutoPurgeSettingsTitleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._AutoPurgeSettingsTitleLabel.ForeColor = System.Drawing.Color.SteelBlue;
			this._AutoPurgeSettingsTitleLabel.Location = new System.Drawing.Point(321, 3);
			this._AutoPurgeSettingsTitleLabel.Margin = new System.Windows.Forms.Padding(3);
			this._AutoPurgeSettingsTitleLabel.Name = "_AutoPurgeSettingsTitleLabel";
			this._AutoPurgeSettingsTitleLabel.Size = new System.Drawing.Size(116, 13);
			this._AutoPurgeSettingsTitleLabel.TabIndex = 2;
			this._AutoPurgeSettingsTitleLabel.Text = "AutoPurge settings";
			// 
			// _ChangeMeasSettingsLink
			// 
			this._ChangeMeasSettingsLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeMeasSettingsLink.AutoSize = true;
			this._ChangeMeasSettingsLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeMeasSettingsLink.Location = new System.Drawing.Point(531, 3);
			this._ChangeMeasSettingsLink.Margin = new System.Windows.Forms.Padding(3);
			this._ChangeMeasSettingsLink.Name = "_ChangeMeasSettingsLink";
			this._ChangeMeasSettingsLink.Size = new System.Drawing.Size(55, 13);
			this._ChangeMeasSettingsLink.TabIndex = 3;
			this._ChangeMeasSettingsLink.TabStop = true;
			this._ChangeMeasSettingsLink.Text = "●  change";
			this._ChangeMeasSettingsLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeMeasSettingsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._ChangeMeasSettingsLink_LinkClicked);
			// 
			// _DeviceTitleLabel
			// 
			this._DeviceTitleLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._DeviceTitleLabel, 3);
			this._DeviceTitleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._DeviceTitleLabel.ForeColor = System.Drawing.Color.SteelBlue;
			this._DeviceTitleLabel.Location = new System.Drawing.Point(3, 3);
			this._DeviceTitleLabel.Margin = new System.Windows.Forms.Padding(3);
			this._DeviceTitleLabel.Name = "_DeviceTitleLabel";
			this._DeviceTitleLabel.Size = new System.Drawing.Size(150, 13);
			this._DeviceTitleLabel.TabIndex = 2;
			this._DeviceTitleLabel.Text = "Instrument configuration";
			// 
			// _DeviceTypeDescrLabel
			// 
			this._DeviceTypeDescrLabel.AutoSize = true;
			this._DeviceTypeDescrLabel.Location = new System.Drawing.Point(23, 22);
			this._DeviceTypeDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._DeviceTypeDescrLabel.Name = "_DeviceTypeDescrLabel";
			this._DeviceTypeDescrLabel.Size = new System.Drawing.Size(64, 13);
			this._DeviceTypeDescrLabel.TabIndex = 2;
			this._DeviceTypeDescrLabel.Text = "Device type";
			// 
			// _DeviceTypeValueLabel
			// 
			this._DeviceTypeValueLabel.AutoSize = true;
			this._DeviceTypeValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._DeviceTypeValueLabel.Location = new System.Drawing.Point(113, 22);
			this._DeviceTypeValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._DeviceTypeValueLabel.Name = "_DeviceTypeValueLabel";
			this._DeviceTypeValueLabel.Size = new System.Drawing.Size(59, 13);
			this._DeviceTypeValueLabel.TabIndex = 2;
			this._DeviceTypeValueLabel.Text = "Standard";
			// 
			// _DeviceRangeDescrLabel
			// 
			this._DeviceRangeDescrLabel.AutoSize = true;
			this._DeviceRangeDescrLabel.Location = new System.Drawing.Point(23, 41);
			this._DeviceRangeDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._DeviceRangeDescrLabel.Name = "_DeviceRangeDescrLabel";
			this._DeviceRangeDescrLabel.Size = new System.Drawing.Size(67, 13);
			this._DeviceRangeDescrLabel.TabIndex = 2;
			this._DeviceRangeDescrLabel.Text = "Meas. range";
			// 
			// _DeviceRangeValueLabel
			// 
			this._DeviceRangeValueLabel.AutoSize = true;
			this._DeviceRangeValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._DeviceRangeValueLabel.Location = new System.Drawing.Point(113, 41);
			this._DeviceRangeValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._DeviceRangeValueLabel.Name = "_DeviceRangeValueLabel";
			this._DeviceRangeValueLabel.Size = new System.Drawing.Size(78, 13);
			this._DeviceRangeValueLabel.TabIndex = 2;
			this._DeviceRangeValueLabel.Text = "0 ... 100 ppm";
			// 
			// _ChangeDeviceConfigLink
			// 
			this._ChangeDeviceConfigLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeDeviceConfigLink.AutoSize = true;
			this._ChangeDeviceConfigLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeDeviceConfigLink.Location = new System.Drawing.Point(213, 3);
			this._ChangeDeviceConfigLink.Margin = new System.Windows.Forms.Padding(3);
			this._ChangeDeviceConfigLink.Name = "_ChangeDeviceConfigLink";
			this._ChangeDeviceConfigLink.Size = new System.Drawing.Size(55, 13);
			this._ChangeDeviceConfigLink.TabIndex = 3;
			this._ChangeDeviceConfigLink.TabStop = true;
			this._ChangeDeviceConfigLink.Text = "●  change";
			this._ChangeDeviceConfigLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeDeviceConfigLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._ChangeDeviceConfigLink_LinkClicked);
			// 
			// _ResponseDescrLabel
			// 
			this._ResponseDescrLabel.AutoSize = true;
			this._ResponseDescrLabel.Location = new System.Drawing.Point(341, 98);
			this._ResponseDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._ResponseDescrLabel.Name = "_ResponseDescrLabel";
			this._ResponseDescrLabel.Size = new System.Drawing.Size(54, 13);
			this._ResponseDescrLabel.TabIndex = 2;
			this._ResponseDescrLabel.Text = "Response";
			// 
			// _ResponseValueLabel
			// 
			this._ResponseValueLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._ResponseValueLabel, 2);
			this._ResponseValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._ResponseValueLabel.Location = new System.Drawing.Point(431, 98);
			this._ResponseValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._ResponseValueLabel.Name = "_ResponseValueLabel";
			this._ResponseValueLabel.Size = new System.Drawing.Size(102, 13);
			this._ResponseValueLabel.TabIndex = 2;
			this._ResponseValueLabel.Text = "Isobuten (x1.00)";
			// 
			// _ResponseSettingTitleLabel
			// 
			this._ResponseSettingTitleLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._ResponseSettingTitleLabel, 3);
			this._ResponseSettingTitleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._ResponseSettingTitleLabel.ForeColor = System.Drawing.Color.SteelBlue;
			this._ResponseSettingTitleLabel.Location = new System.Drawing.Point(321, 79);
			this._ResponseSettingTitleLabel.Margin = new System.Windows.Forms.Padding(3);
			this._ResponseSettingTitleLabel.Name = "_ResponseSettingTitleLabel";
			this._ResponseSettingTitleLabel.Size = new System.Drawing.Size(148, 13);
			this._ResponseSettingTitleLabel.TabIndex = 2;
			this._ResponseSettingTitleLabel.Text = "Response factor settings";
			// 
			// _ChangeResponseSettingsLink
			// 
			this._ChangeResponseSettingsLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeResponseSettingsLink.AutoSize = true;
			this._ChangeResponseSettingsLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeResponseSettingsLink.Location = new System.Drawing.Point(531, 79);
			this._ChangeResponseSettingsLink.Margin = new System.Windows.Forms.Padding(3);
			this._ChangeResponseSettingsLink.Name = "_ChangeResponseSettingsLink";
			this._ChangeResponseSettingsLink.Size = new System.Drawing.Size(55, 13);
			this._ChangeResponseSettingsLink.TabIndex = 3;
			this._ChangeResponseSettingsLink.TabStop = true;
			this._ChangeResponseSettingsLink.Text = "●  change";
			this._ChangeResponseSettingsLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeResponseSettingsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._ChangeResponseSettingsLink_LinkClicked);
			// 
			// _UserSettingsTitleLabel
			// 
			this._UserSettingsTitleLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._UserSettingsTitleLabel, 3);
			this._UserSettingsTitleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._UserSettingsTitleLabel.ForeColor = System.Drawing.Color.SteelBlue;
			this._UserSettingsTitleLabel.Location = new System.Drawing.Point(3, 79);
			this._UserSettingsTitleLabel.Margin = new System.Windows.Forms.Padding(3);
			this._UserSettingsTitleLabel.Name = "_UserSettingsTitleLabel";
			this._UserSettingsTitleLabel.Size = new System.Drawing.Size(102, 13);
			this._UserSettingsTitleLabel.TabIndex = 2;
			this._UserSettingsTitleLabel.Text = "User information";
			// 
			// _UserDeviceNameDescrLabel
			// 
			this._UserDeviceNameDescrLabel.AutoSize = true;
			this._UserDeviceNameDescrLabel.Location = new System.Drawing.Point(23, 98);
			this._UserDeviceNameDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._UserDeviceNameDescrLabel.Name = "_UserDeviceNameDescrLabel";
			this._UserDeviceNameDescrLabel.Size = new System.Drawing.Size(68, 13);
			this._UserDeviceNameDescrLabel.TabIndex = 2;
			this._UserDeviceNameDescrLabel.Text = "Device name";
			// 
			// _UserDepartmentDescrLabel
			// 
			this._UserDepartmentDescrLabel.AutoSize = true;
			this._UserDepartmentDescrLabel.Location = new System.Drawing.Point(23, 117);
			this._UserDepartmentDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._UserDepartmentDescrLabel.Name = "_UserDepartmentDescrLabel";
			this._UserDepartmentDescrLabel.Size = new System.Drawing.Size(64, 13);
			this._UserDepartmentDescrLabel.TabIndex = 2;
			this._UserDepartmentDescrLabel.Text = "Department";
			// 
			// _UserLocationDescrLabel
			// 
			this._UserLocationDescrLabel.AutoSize = true;
			this._UserLocationDescrLabel.Location = new System.Drawing.Point(23, 136);
			this._UserLocationDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._UserLocationDescrLabel.Name = "_UserLocationDescrLabel";
			this._UserLocationDescrLabel.Size = new System.Drawing.Size(47, 13);
			this._UserLocationDescrLabel.TabIndex = 2;
			this._UserLocationDescrLabel.Text = "Location";
			// 
			// _UserDepartmentValueLabel
			// 
			this._UserDepartmentValueLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._UserDepartmentValueLabel, 2);
			this._UserDepartmentValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._UserDepartmentValueLabel.Location = new System.Drawing.Point(113, 117);
			this._UserDepartmentValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._UserDepartmentValueLabel.Name = "_UserDepartmentValueLabel";
			this._UserDepartmentValueLabel.Size = new System.Drawing.Size(93, 13);
			this._UserDepartmentValueLabel.TabIndex = 2;
			this._UserDepartmentValueLabel.Text = "<department>";
			// 
			// _ChangeUserSettingsLink
			// 
			this._ChangeUserSettingsLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeUserSettingsLink.AutoSize = true;
			this._ChangeUserSettingsLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeUserSettingsLink.Location = new System.Drawing.Point(213, 79);
			this._ChangeUserSettingsLink.Margin = new System.Windows.Forms.Padding(3);
			this._ChangeUserSettingsLink.Name = "_ChangeUserSettingsLink";
			this._ChangeUserSettingsLink.Size = new System.Drawing.Size(55, 13);
			this._ChangeUserSettingsLink.TabIndex = 3;
			this._ChangeUserSettingsLink.TabStop = true;
			this._ChangeUserSettingsLink.Text = "●  change";
			this._ChangeUserSettingsLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeUserSettingsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._ChangeUserSettingsLink_LinkClicked);
			// 
			// _UserDeviceNameValueLabel
			// 
			this._UserDeviceNameValueLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._UserDeviceNameValueLabel, 2);
			this._UserDeviceNameValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._UserDeviceNameValueLabel.Location = new System.Drawing.Point(113, 98);
			this._UserDeviceNameValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._UserDeviceNameValueLabel.Name = "_UserDeviceNameValueLabel";
			this._UserDeviceNameValueLabel.Size = new System.Drawing.Size(81, 13);
			this._UserDeviceNameValueLabel.TabIndex = 2;
			this._UserDeviceNameValueLabel.Text = "<dev name>";
			// 
			// _UserLocationValueLabel
			// 
			this._UserLocationValueLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._UserLocationValueLabel, 2);
			this._UserLocationValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._UserLocationValueLabel.Location = new System.Drawing.Point(113, 136);
			this._UserLocationValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._UserLocationValueLabel.Name = "_UserLocationValueLabel";
			this._UserLocationValueLabel.Size = new System.Drawing.Size(77, 13);
			this._UserLocationValueLabel.TabIndex = 2;
			this._UserLocationValueLabel.Text = "<company>";
			// 
			// _AutoPurgePurgeTimeDescrLabel
			// 
			this._AutoPurgePurgeTimeDescrLabel.AutoSize = true;
			this._AutoPurgePurgeTimeDescrLabel.Location = new System.Drawing.Point(341, 22);
			this._AutoPurgePurgeTimeDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._AutoPurgePurgeTimeDescrLabel.Name = "_AutoPurgePurgeTimeDescrLabel";
			this._AutoPurgePurgeTimeDescrLabel.Size = new System.Drawing.Size(58, 13);
			this._AutoPurgePurgeTimeDescrLabel.TabIndex = 2;
			this._AutoPurgePurgeTimeDescrLabel.Text = "Purge time";
			// 
			// _AutoPurgePurgeTimeValueLabel
			// 
			this._AutoPurgePurgeTimeValueLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._AutoPurgePurgeTimeValueLabel, 2);
			this._AutoPurgePurgeTimeValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._AutoPurgePurgeTimeValueLabel.Location = new System.Drawing.Point(431, 22);
			this._AutoPurgePurgeTimeValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._AutoPurgePurgeTimeValueLabel.Name = "_AutoPurgePurgeTimeValueLabel";
			this._AutoPurgePurgeTimeValueLabel.Size = new System.Drawing.Size(23, 13);
			this._AutoPurgePurgeTimeValueLabel.TabIndex = 2;
			this._AutoPurgePurgeTimeValueLabel.Text = "Off";
			// 
			// _AutoPurgeMeasTimeDescrLabel
			// 
			this._AutoPurgeMeasTimeDescrLabel.AutoSize = true;
			this._AutoPurgeMeasTimeDescrLabel.Location = new System.Drawing.Point(341, 41);
			this._AutoPurgeMeasTimeDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._AutoPurgeMeasTimeDescrLabel.Name = "_AutoPurgeMeasTimeDescrLabel";
			this._AutoPurgeMeasTimeDescrLabel.Size = new System.Drawing.Size(55, 13);
			this._AutoPurgeMeasTimeDescrLabel.TabIndex = 2;
			this._AutoPurgeMeasTimeDescrLabel.Text = "Meas time";
			// 
			// _AutoPurgeMeasTimeValueLabel
			// 
			this._AutoPurgeMeasTimeValueLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._AutoPurgeMeasTimeValueLabel, 2);
			this._AutoPurgeMeasTimeValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._AutoPurgeMeasTimeValueLabel.Location = new System.Drawing.Point(431, 41);
			this._AutoPurgeMeasTimeValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._AutoPurgeMeasTimeValueLabel.Name = "_AutoPurgeMeasTimeValueLabel";
			this._AutoPurgeMeasTimeValueLabel.Size = new System.Drawing.Size(23, 13);
			this._AutoPurgeMeasTimeValueLabel.TabIndex = 2;
			this._AutoPurgeMeasTimeValueLabel.Text = "Off";
			// 
			// _AlarmSettingsTitleLabel
			// 
			this._AlarmSettingsTitleLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._AlarmSettingsTitleLabel, 3);
			this._AlarmSettingsTitleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._AlarmSettingsTitleLabel.ForeColor = System.Drawing.Color.SteelBlue;
			this._AlarmSettingsTitleLabel.Location = new System.Drawing.Point(321, 136);
			this._AlarmSettingsTitleLabel.Margin = new System.Windows.Forms.Padding(3);
			this._AlarmSettingsTitleLabel.Name = "_AlarmSettingsTitleLabel";
			this._AlarmSettingsTitleLabel.Size = new System.Drawing.Size(90, 13);
			this._AlarmSettingsTitleLabel.TabIndex = 2;
			this._AlarmSettingsTitleLabel.Text = "Alarm settings";
			// 
			// _AlarmLoDescrLabel
			// 
			this._AlarmLoDescrLabel.AutoSize = true;
			this._AlarmLoDescrLabel.Location = new System.Drawing.Point(341, 155);
			this._AlarmLoDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._AlarmLoDescrLabel.Name = "_AlarmLoDescrLabel";
			this._AlarmLoDescrLabel.Size = new System.Drawing.Size(50, 13);
			this._AlarmLoDescrLabel.TabIndex = 2;
			this._AlarmLoDescrLabel.Text = "Alarm LO";
			// 
			// _AlarmHiDescrLabel
			// 
			this._AlarmHiDescrLabel.AutoSize = true;
			this._AlarmHiDescrLabel.Location = new System.Drawing.Point(341, 174);
			this._AlarmHiDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._AlarmHiDescrLabel.Name = "_AlarmHiDescrLabel";
			this._AlarmHiDescrLabel.Size = new System.Drawing.Size(48, 13);
			this._AlarmHiDescrLabel.TabIndex = 2;
			this._AlarmHiDescrLabel.Text = "Alarm HI";
			// 
			// _AlarmLoValueLabel
			// 
			this._AlarmLoValueLabel.AutoSize = true;
			this._AlarmLoValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._AlarmLoValueLabel.Location = new System.Drawing.Point(431, 155);
			this._AlarmLoValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._AlarmLoValueLabel.Name = "_AlarmLoValueLabel";
			this._AlarmLoValueLabel.Size = new System.Drawing.Size(49, 13);
			this._AlarmLoValueLabel.TabIndex = 2;
			this._AlarmLoValueLabel.Text = "30 ppm";
			// 
			// _AlarmHiValueLabel
			// 
			this._AlarmHiValueLabel.AutoSize = true;
			this._AlarmHiValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._AlarmHiValueLabel.Location = new System.Drawing.Point(431, 174);
			this._AlarmHiValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._AlarmHiValueLabel.Name = "_AlarmHiValueLabel";
			this._AlarmHiValueLabel.Size = new System.Drawing.Size(49, 13);
			this._AlarmHiValueLabel.TabIndex = 2;
			this._AlarmHiValueLabel.Text = "70 ppm";
			// 
			// _ChangeAlarmSettingsLink
			// 
			this._ChangeAlarmSettingsLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeAlarmSettingsLink.AutoSize = true;
			this._ChangeAlarmSettingsLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeAlarmSettingsLink.Location = new System.Drawing.Point(531, 136);
			this._ChangeAlarmSettingsLink.Margin = new System.Windows.Forms.Padding(3);
			this._ChangeAlarmSettingsLink.Name = "_ChangeAlarmSettingsLink";
			this._ChangeAlarmSettingsLink.Size = new System.Drawing.Size(55, 13);
			this._ChangeAlarmSettingsLink.TabIndex = 3;
			this._ChangeAlarmSettingsLink.TabStop = true;
			this._ChangeAlarmSettingsLink.Text = "●  change";
			this._ChangeAlarmSettingsLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeAlarmSettingsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._ChangeAlarmSettingsLink_LinkClicked);
			// 
			// _CurloopSignalDescrLabel
			// 
			this._CurloopSignalDescrLabel.AutoSize = true;
			this._CurloopSignalDescrLabel.Location = new System.Drawing.Point(23, 345);
			this._CurloopSignalDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._CurloopSignalDescrLabel.Name = "_CurloopSignalDescrLabel";
			this._CurloopSignalDescrLabel.Size = new System.Drawing.Size(66, 13);
			this._CurloopSignalDescrLabel.TabIndex = 2;
			this._CurloopSignalDescrLabel.Text = "Signal range";
			// 
			// _CurloopSignalValueLabel
			// 
			this._CurloopSignalValueLabel.AutoSize = true;
			this._CurloopSignalValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._CurloopSignalValueLabel.Location = new System.Drawing.Point(113, 345);
			this._CurloopSignalValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._CurloopSignalValueLabel.Name = "_CurloopSignalValueLabel";
			this._CurloopSignalValueLabel.Size = new System.Drawing.Size(78, 13);
			this._CurloopSignalValueLabel.TabIndex = 2;
			this._CurloopSignalValueLabel.Text = "0 ... 100 ppm";
			// 
			// _CurloopOutputValueLabel
			// 
			this._CurloopOutputValueLabel.AutoSize = true;
			this._CurloopOutputValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._CurloopOutputValueLabel.Location = new System.Drawing.Point(113, 326);
			this._CurloopOutputValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._CurloopOutputValueLabel.Name = "_CurloopOutputValueLabel";
			this._CurloopOutputValueLabel.Size = new System.Drawing.Size(65, 13);
			this._CurloopOutputValueLabel.TabIndex = 2;
			this._CurloopOutputValueLabel.Text = "4 ... 20 mA";
			// 
			// _ChangeCurloopSettingsLink
			// 
			this._ChangeCurloopSettingsLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeCurloopSettingsLink.AutoSize = true;
			this._ChangeCurloopSettingsLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeCurloopSettingsLink.Location = new System.Drawing.Point(213, 307);
			this._ChangeCurloopSettingsLink.Margin = new System.Windows.Forms.Padding(3);
			this._ChangeCurloopSettingsLink.Name = "_ChangeCurloopSettingsLink";
			this._ChangeCurloopSettingsLink.Size = new System.Drawing.Size(55, 13);
			this._ChangeCurloopSettingsLink.TabIndex = 3;
			this._ChangeCurloopSettingsLink.TabStop = true;
			this._ChangeCurloopSettingsLink.Text = "●  change";
			this._ChangeCurloopSettingsLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeCurloopSettingsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._ChangeCurloopSettingsLink_LinkClicked);
			// 
			// _CurloopOutputDescrLabel
			// 
			this._CurloopOutputDescrLabel.AutoSize = true;
			this._CurloopOutputDescrLabel.Location = new System.Drawing.Point(23, 326);
			this._CurloopOutputDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._CurloopOutputDescrLabel.Name = "_CurloopOutputDescrLabel";
			this._CurloopOutputDescrLabel.Size = new System.Drawing.Size(72, 13);
			this._CurloopOutputDescrLabel.TabIndex = 2;
			this._CurloopOutputDescrLabel.Text = "Output range";
			// 
			// _CurloopTitleLabel
			// 
			this._CurloopTitleLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._CurloopTitleLabel, 3);
			this._CurloopTitleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._CurloopTitleLabel.ForeColor = System.Drawing.Color.SteelBlue;
			this._CurloopTitleLabel.Location = new System.Drawing.Point(3, 307);
			this._CurloopTitleLabel.Margin = new System.Windows.Forms.Padding(3);
			this._CurloopTitleLabel.Name = "_CurloopTitleLabel";
			this._CurloopTitleLabel.Size = new System.Drawing.Size(126, 13);
			this._CurloopTitleLabel.TabIndex = 2;
			this._CurloopTitleLabel.Text = "Current loop settings";
			// 
			// _ModbusTermDescrLabel
			// 
			this._ModbusTermDescrLabel.AutoSize = true;
			this._ModbusTermDescrLabel.Location = new System.Drawing.Point(23, 269);
			this._ModbusTermDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._ModbusTermDescrLabel.Name = "_ModbusTermDescrLabel";
			this._ModbusTermDescrLabel.Size = new System.Drawing.Size(63, 13);
			this._ModbusTermDescrLabel.TabIndex = 2;
			this._ModbusTermDescrLabel.Text = "Termination";
			// 
			// _ModbusTermValueLabel
			// 
			this._ModbusTermValueLabel.AutoSize = true;
			this._ModbusTermValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._ModbusTermValueLabel.Location = new System.Drawing.Point(113, 269);
			this._ModbusTermValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._ModbusTermValueLabel.Name = "_ModbusTermValueLabel";
			this._ModbusTermValueLabel.Size = new System.Drawing.Size(22, 13);
			this._ModbusTermValueLabel.TabIndex = 2;
			this._ModbusTermValueLabel.Text = "ON";
			// 
			// _ModbusBaudrateValueLabel
			// 
			this._ModbusBaudrateValueLabel.AutoSize = true;
			this._ModbusBaudrateValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._ModbusBaudrateValueLabel.Location = new System.Drawing.Point(113, 250);
			this._ModbusBaudrateValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._ModbusBaudrateValueLabel.Name = "_ModbusBaudrateValueLabel";
			this._ModbusBaudrateValueLabel.Size = new System.Drawing.Size(49, 13);
			this._ModbusBaudrateValueLabel.TabIndex = 2;
			this._ModbusBaudrateValueLabel.Text = "115200";
			// 
			// _ModbusBaudrateDescrLabel
			// 
			this._ModbusBaudrateDescrLabel.AutoSize = true;
			this._ModbusBaudrateDescrLabel.Location = new System.Drawing.Point(23, 250);
			this._ModbusBaudrateDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._ModbusBaudrateDescrLabel.Name = "_ModbusBaudrateDescrLabel";
			this._ModbusBaudrateDescrLabel.Size = new System.Drawing.Size(51, 13);
			this._ModbusBaudrateDescrLabel.TabIndex = 2;
			this._ModbusBaudrateDescrLabel.Text = "Baudrate";
			// 
			// _ModbusModeDescrLabel
			// 
			this._ModbusModeDescrLabel.AutoSize = true;
			this._ModbusModeDescrLabel.Location = new System.Drawing.Point(23, 231);
			this._ModbusModeDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._ModbusModeDescrLabel.Name = "_ModbusModeDescrLabel";
			this._ModbusModeDescrLabel.Size = new System.Drawing.Size(33, 13);
			this._ModbusModeDescrLabel.TabIndex = 2;
			this._ModbusModeDescrLabel.Text = "Mode";
			// 
			// _ModbusModeValueLabel
			// 
			this._ModbusModeValueLabel.AutoSize = true;
			this._ModbusModeValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._ModbusModeValueLabel.Location = new System.Drawing.Point(113, 231);
			this._ModbusModeValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._ModbusModeValueLabel.Name = "_ModbusModeValueLabel";
			this._ModbusModeValueLabel.Size = new System.Drawing.Size(39, 13);
			this._ModbusModeValueLabel.TabIndex = 2;
			this._ModbusModeValueLabel.Text = "ASCII";
			// 
			// _ModbusSlaveDescrLabel
			// 
			this._ModbusSlaveDescrLabel.AutoSize = true;
			this._ModbusSlaveDescrLabel.Location = new System.Drawing.Point(23, 212);
			this._ModbusSlaveDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._ModbusSlaveDescrLabel.Name = "_ModbusSlaveDescrLabel";
			this._ModbusSlaveDescrLabel.Size = new System.Drawing.Size(74, 13);
			this._ModbusSlaveDescrLabel.TabIndex = 2;
			this._ModbusSlaveDescrLabel.Text = "Slave address";
			// 
			// _ModbusSlaveValueLabel
			// 
			this._ModbusSlaveValueLabel.AutoSize = true;
			this._ModbusSlaveValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._ModbusSlaveValueLabel.Location = new System.Drawing.Point(113, 212);
			this._ModbusSlaveValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._ModbusSlaveValueLabel.Name = "_ModbusSlaveValueLabel";
			this._ModbusSlaveValueLabel.Size = new System.Drawing.Size(21, 13);
			this._ModbusSlaveValueLabel.TabIndex = 2;
			this._ModbusSlaveValueLabel.Text = "12";
			// 
			// _ChangeModbusSettingsLink
			// 
			this._ChangeModbusSettingsLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeModbusSettingsLink.AutoSize = true;
			this._ChangeModbusSettingsLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeModbusSettingsLink.Location = new System.Drawing.Point(213, 193);
			this._ChangeModbusSettingsLink.Margin = new System.Windows.Forms.Padding(3);
			this._ChangeModbusSettingsLink.Name = "_ChangeModbusSettingsLink";
			this._ChangeModbusSettingsLink.Size = new System.Drawing.Size(55, 13);
			this._ChangeModbusSettingsLink.TabIndex = 3;
			this._ChangeModbusSettingsLink.TabStop = true;
			this._ChangeModbusSettingsLink.Text = "●  change";
			this._ChangeModbusSettingsLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._ChangeModbusSettingsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._ChangeModbusSettingsLink_LinkClicked);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this.label8, 3);
			this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label8.ForeColor = System.Drawing.Color.SteelBlue;
			this.label8.Location = new System.Drawing.Point(3, 193);
			this.label8.Margin = new System.Windows.Forms.Padding(3);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(104, 13);
			this.label8.TabIndex = 2;
			this.label8.Text = "MODBUS settings";
			// 
			// _UserPasswordDescrLabel
			// 
			this._UserPasswordDescrLabel.AutoSize = true;
			this._UserPasswordDescrLabel.Location = new System.Drawing.Point(23, 155);
			this._UserPasswordDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._UserPasswordDescrLabel.Name = "_UserPasswordDescrLabel";
			this._UserPasswordDescrLabel.Size = new System.Drawing.Size(82, 13);
			this._UserPasswordDescrLabel.TabIndex = 2;
			this._UserPasswordDescrLabel.Text = "Menu password";
			// 
			// _UserPasswordValueLabel
			// 
			this._UserPasswordValueLabel.AutoSize = true;
			this._UserPasswordValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._UserPasswordValueLabel.Location = new System.Drawing.Point(113, 155);
			this._UserPasswordValueLabel.Margin = new System.Windows.Forms.Padding(3);
			this._UserPasswordValueLabel.Name = "_UserPasswordValueLabel";
			this._UserPasswordValueLabel.Size = new System.Drawing.Size(79, 13);
			this._UserPasswordValueLabel.TabIndex = 2;
			this._UserPasswordValueLabel.Text = "<password>";
			// 
			// _DevelopmentSnapshotSaveLink
			// 
			this._DevelopmentSnapshotSaveLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._DevelopmentSnapshotSaveLink.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._DevelopmentSnapshotSaveLink, 4);
			this._DevelopmentSnapshotSaveLink.Dock = System.Windows.Forms.DockStyle.Top;
			this._DevelopmentSnapshotSaveLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._DevelopmentSnapshotSaveLink.Location = new System.Drawing.Point(321, 364);
			this._DevelopmentSnapshotSaveLink.Margin = new System.Windows.Forms.Padding(3);
			this._DevelopmentSnapshotSaveLink.Name = "_DevelopmentSnapshotSaveLink";
			this._DevelopmentSnapshotSaveLink.Size = new System.Drawing.Size(304, 13);
			this._DevelopmentSnapshotSaveLink.TabIndex = 3;
			this._DevelopmentSnapshotSaveLink.TabStop = true;
			this._DevelopmentSnapshotSaveLink.Text = "●  Save instrument settings ...";
			this._DevelopmentSnapshotSaveLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this._DevelopmentSnapshotSaveLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._DevelopmentSnapshotSaveLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._DevelopmentSnapshotSaveLink_LinkClicked);
			// 
			// _OpenDataFolderLinkLabel
			// 
			this._OpenDataFolderLinkLabel.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._OpenDataFolderLinkLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._OpenDataFolderLinkLabel, 4);
			this._OpenDataFolderLinkLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._OpenDataFolderLinkLabel.LinkColor = System.Drawing.Color.SteelBlue;
			this._OpenDataFolderLinkLabel.Location = new System.Drawing.Point(321, 342);
			this._OpenDataFolderLinkLabel.Name = "_OpenDataFolderLinkLabel";
			this._OpenDataFolderLinkLabel.Size = new System.Drawing.Size(304, 13);
			this._OpenDataFolderLinkLabel.TabIndex = 4;
			this._OpenDataFolderLinkLabel.TabStop = true;
			this._OpenDataFolderLinkLabel.Text = "●  Open data folder ...";
			this._OpenDataFolderLinkLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this._OpenDataFolderLinkLabel.Visible = false;
			this._OpenDataFolderLinkLabel.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._OpenDataFolderLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._OpenDataFolderLinkLabel_LinkClicked);
			// 
			// _CalibrateCurloopLink
			// 
			this._CalibrateCurloopLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._CalibrateCurloopLink.AutoSize = true;
			this._CalibrateCurloopLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._CalibrateCurloopLink.Location = new System.Drawing.Point(213, 345);
			this._CalibrateCurloopLink.Margin = new System.Windows.Forms.Padding(3);
			this._CalibrateCurloopLink.Name = "_CalibrateCurloopLink";
			this._CalibrateCurloopLink.Size = new System.Drawing.Size(58, 13);
			this._CalibrateCurloopLink.TabIndex = 5;
			this._CalibrateCurloopLink.TabStop = true;
			this._CalibrateCurloopLink.Text = "● calibrate";
			this._CalibrateCurloopLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._CalibrateCurloopLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._CalibrateCurloopLink_LinkClicked);
			// 
			// PageSettings
			// 
			this.Controls.Add(this._LayoutPanel);
			this.Name = "PageSettings";
			this.Controls.SetChildIndex(this._LayoutPanel, 0);
			this._LayoutPanel.ResumeLayout(false);
			this._LayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

		#endregion

		private void _UpdateValues()
		{
			_LayoutPanel.Visible = (null != Device);
			if (null == Device)
				return;

			// Device

			bool forceDeviceConfig = false;
			object forceDeviceConfigObject = Norletec.ThisGlobals.GetObject("features.configure.device");
			if(forceDeviceConfigObject != null)
				forceDeviceConfig = (bool)forceDeviceConfigObject;
			_ChangeDeviceConfigLink.Visible = forceDeviceConfig;

			bool forceUsersettings = false;
			object forceUsersettingsObject = Norletec.ThisGlobals.GetObject("features.usersettings.change");
			if(forceUsersettingsObject != null)
				forceUsersettings = (bool)forceUsersettingsObject;
			_ChangeUserSettingsLink.Visible = forceUsersettings;

			bool forceCurloopCalib = false;
			object forceCurloopCalibObject = Norletec.ThisGlobals.GetObject("features.calibration.currentloop");
			if(forceCurloopCalibObject != null)
				forceCurloopCalib = (bool)forceCurloopCalibObject;
			_CalibrateCurloopLink.Visible = forceCurloopCalib;

			_DeviceTypeValueLabel.Text = DeviceTypesHelper.Format(Device.DeviceType);
			_DeviceRangeValueLabel.Text = MeasRangesHelper.Format(DeviceTypesHelper.GetMeasRange(Device.DeviceType));

			_UserDeviceNameValueLabel.Text = Device.UserDevicename;
			_UserDepartmentValueLabel.Text = Device.UserDepartment;
			_UserLocationValueLabel.Text = Device.UserLocation;
			_UserPasswordValueLabel.Text = Device.UserPassword;

			_ModbusSlaveValueLabel.Text = Device.ModbusSlaveAsText;
			_ModbusModeValueLabel.Text = Device.ModbusModeAsText.ToUpper();
			_ModbusBaudrateValueLabel.Text = Device.ModbusBaudrateAsText + " bd";
			_ModbusTermValueLabel.Text = Device.ModbusTerminationAsText;

			_CurloopOutputValueLabel.Text = CurrentLoopOutputsHelper.Format(Device.CurrentLoopOutput);
			_CurloopSignalValueLabel.Text = CurrentLoopSignalsHelper.Format(Device.CurrentLoopSignal);

			if (Device.AutoPurgeEnabled)
			{
				_AutoPurgePurgeTimeDescrLabel.Text = "Purge time";
				_AutoPurgePurgeTimeValueLabel.Text = Device.AutoPurgePurgeTimeAsText;
				_AutoPurgeMeasTimeDescrLabel.Text = "Meas time";
				_AutoPurgeMeasTimeValueLabel.Text = Device.AutoPurgeMeasTimeAsText;
			}
			else
			{
				_AutoPurgePurgeTimeDescrLabel.Text = "AutoPurge";
				_AutoPurgePurgeTimeValueLabel.Text = "disabled";
				_AutoPurgeMeasTimeDescrLabel.Text = "";
				_AutoPurgeMeasTimeValueLabel.Text = "";
			}

			Norletec.Instruments.Response.ResponseList list = Norletec.Instruments.Response.ResponseList.CreateFromDeviceXml(Device.FileResponse);
			ResponseItem item = list.FindByIdent(Device.ResponseIdent);
			if (null != item)
			{
				String display, factor;
				display = item.Display;
				factor = item.Factor;
				_ResponseValueLabel.Text = String.Format("{0} ( x{1} )", display, factor);
			}
			else
			{
				_ResponseValueLabel.Text = null;
			}

			MeasValue alarmLo = Device.AlarmLevel0;
			MeasValue alarmHi = Device.AlarmLevel1;
			MeasValue alarmMin = Device.AlarmMin;
			MeasValue alarmMax = Device.AlarmMax;

			_AlarmLoValueLabel.Text = alarmLo.Format();
			bool alarmLoInRange = ((double)alarmMin <= alarmLo.ValueDouble) && ((double)alarmMax >= alarmLo.ValueDouble);
			_AlarmLoValueLabel.ForeColor = alarmLoInRange ? SystemPens.ControlText.Color : Color.Red;

			_AlarmHiValueLabel.Text = alarmHi.Format();
			bool alarmHiInRange = ((double)alarmMin <= alarmHi.ValueDouble) && ((double)alarmMax >= alarmHi.ValueDouble);
			_AlarmHiValueLabel.ForeColor = alarmHiInRange ? SystemPens.ControlText.Color : Color.Red;
		}
	}
}
