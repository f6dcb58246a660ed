/*
 * User control whose construction adds a single separator line docked along its bottom edge.
 */
using System.Windows.Forms;
using Norletec.Instruments;
using Norletec.Instruments.Spid2;
using Norletec.IO;
using Norletec.Collections;

namespace Spid2.Gui
{
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public partial class DeviceInfoControl : UserControl
    {
		public DeviceInfoControl()
		{
			// Must run first so the separator exists before callers use Controls.
			InitializeComponent();
		}
    }
}
