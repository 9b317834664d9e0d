// Stand-in for the Remote Desktop ActiveX control's interop assembly (AxInterop.MSTSCLib), which only
// Windows has. It speaks no RDP: Connect() shows, inside the control, the session it was given, and
// Disconnect() clears it. It holds the members that ConnForm uses.
using System.Windows.Forms;
namespace AxMSTSCLib
{
	public class AdvancedSettings
	{
		public int RDPPort;
		public string ClearTextPassword;
		public bool RedirectDrives;
	}

	public class AxMsRdpClient : Control
	{
		public string Server, UserName;
		public int DesktopWidth, DesktopHeight;
		public readonly AdvancedSettings AdvancedSettings2 = new AdvancedSettings();

		public void Connect()
		{
			Text = string.Format("{0}:{1}\r\n{2}\r\n{3}x{4}\r\n{5}", Server, AdvancedSettings2.RDPPort, UserName,
				DesktopWidth, DesktopHeight, AdvancedSettings2.RedirectDrives ? "drives shared" : "drives not shared");
			Invalidate();
		}

		public void Disconnect()
		{
			Text = "";
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor);
		}
	}
}
