using System;
using System.Windows.Forms;
using Spid2.Device;

namespace Spid2.Gui
{
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public partial class DialogDeviceConfig : Norletec.Gui.DialogBase
	{
		public DialogDeviceConfig() : base()
		{
			InitializeComponent();

			CancelButton = Button1;
	
			_HintsLabel.Text = "NOTE :\r\nChanging the instrument configuration requires a reboot of instrument.\r\n";
		}

		public DeviceTypes DeviceType
		{
			get;
			set;
		}

		#region Overrides

		protected override void OnEnterPage()
		{
			base.OnEnterPage();

			_TypeValueComboBox.DataSource = Enum.GetValues(typeof(DeviceTypes));
			_TypeValueComboBox.DataBindings.Add("SelectedItem", this, "DeviceType");
		}

		protected override void OnIdle()
		{
			base.OnIdle();

			var measRange = DeviceTypesHelper.GetMeasRange((DeviceTypes) _TypeValueComboBox.SelectedValue);
			_RangeValueLabel.Text = MeasRangesHelper.Format(measRange);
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

	// resource helper
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class DialogDeviceConfigResources
	{
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;

		internal DialogDeviceConfigResources()
		{
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Spid2.Gui.DialogDeviceConfigResources", typeof(DialogDeviceConfigResources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string _Button0
		{
			get
			{
				return ResourceManager.GetString("_Button0", resourceCulture);
			}
		}

		internal static string _Button1
		{
			get
			{
				return ResourceManager.GetString("_Button1", resourceCulture);
			}
		}

		internal static string _Button2
		{
			get
			{
				return ResourceManager.GetString("_Button2", resourceCulture);
			}
		}

		internal static string _ButtonX
		{
			get
			{
				return ResourceManager.GetString("_ButtonX", resourceCulture);
			}
		}

		internal static string PageDescription
		{
			get
			{
				return ResourceManager.GetString("PageDescription", resourceCulture);
			}
		}

		internal static string PageTitle
		{
			get
			{
				return ResourceManager.GetString("PageTitle", resourceCulture);
			}
		}
	}
}
