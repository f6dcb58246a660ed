/*
 * Lets the user edit Modbus settings of the given device. On entering the page, the three combo
 * boxes take their items from the device's lists, and the controls are bound to the SlaveID, Mode,
 * Baudrate and Termination properties, so those properties hold what the user picks. Format
 * handlers change only the shown text. The dialog buttons close it with OK or Cancel.
 */
using System;
using System.Windows.Forms;
using Spid2.Device;

namespace Spid2.Gui
{
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public partial class DialogModbusSettings : Norletec.Gui.DialogBase
	{
		private Device.Device _Device;

		public DialogModbusSettings(Device.Device device)
			: base()
		{
			InitializeComponent();

			CancelButton = Button1;

			_HintsLabel.Text = "NOTE :\r\nModbus slave address must be in between 1 and 247\r\nModbus termination must enabled for last instrument in modbus line only.";

			// The device must be set here, because OnEnterPage reads its mode, baud rate and
			// termination lists.
			_Device = device;
		}

		public int SlaveID
		{
			get;
			set;
		}

		public string Mode
		{
			get;
			set;
		}

		public int Baudrate
		{
			get;
			set;
		}

		public string Termination
		{
			get;
			set;
		}

		#region Overrides

		protected override void OnEnterPage()
		{
			base.OnEnterPage();

			_SlaveIdValueNumeric.DataBindings.Add("Value", this, "SlaveID");
			_ModeValueComboBox.DataSource = _Device.ModbusModes;
			_ModeValueComboBox.DataBindings.Add("SelectedItem", this, "Mode");
			// Only the displayed text changes; the bound Mode keeps the raw list string.
			_ModeValueComboBox.Format += (sender, e) => e.Value = ((string)e.ListItem).ToUpper();
			_BaudrateValueComboBox.DataSource = _Device.ModbusBaudrates;
			_BaudrateValueComboBox.DataBindings.Add("SelectedItem", this, "Baudrate");
			_BaudrateValueComboBox.Format += (sender, e) => e.Value = string.Format("{0} bd", (int)e.ListItem);
			_TerminationValueComboBox.DataSource = _Device.ModbusTerminations;
			_TerminationValueComboBox.DataBindings.Add("SelectedItem", this, "Termination");
			_TerminationValueComboBox.Format += (sender, e) => {
				var item = (string)e.ListItem;
				// Only "on" shows as ENABLED; any other item, e.g. "off", shows as DISABLED.
				var value = "on" == item ? "ENABLED" : "DISABLED";
				e.Value = value;
			};
		}

		protected override void OnDialogButton(Button button, ref bool handled)
		{
			try
			{
				if (button == Button0)
				{
					handled = true;
					CloseDialog(DialogResult.OK);
				}

				// Button1 is also the form's CancelButton, so Escape takes this path too.
				if (button == Button1)
				{
					handled = true;
					CloseDialog(DialogResult.Cancel);
				}
			}
			catch (Exception ex)
			{
				Norletec.Gui.MessageBox.Development(ex);
			}
		}

		#endregion
	}
}
