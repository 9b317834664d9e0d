using System;
using System.Windows.Forms;
using AlleTo.model;
namespace AlleTo{
	/// <summary>
	/// The connection window: the Remote Desktop control, and 新建连接 to connect to another server.
	/// </summary>
	public partial class ConnForm : Form
	{
		public ConnForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Replaces the session shown with one to rdpc.
		/// </summary>
		public void StartConn(RDPClient rdpc)
		{
			rdp.Disconnect();
			rdp.Server=rdpc.ip;
			rdp.AdvancedSettings2.RDPPort=rdpc.port;
			rdp.UserName=rdpc.user;
			rdp.AdvancedSettings2.ClearTextPassword=rdpc.pass;
			rdp.DesktopWidth=rdpc.width;
			rdp.DesktopHeight=rdpc.hight;
			rdp.AdvancedSettings2.RedirectDrives=rdpc.sharDisk;
			this.Text=rdpc.ip+":"+rdpc.port+" - 远程桌面助手";
			rdp.Connect();
		}
		void btn_new_Click(object sender, EventArgs e)
		{
			new LoginForm{isNew=true}.Show();
		}
		void ConnForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			Application.Exit();
		}
	}
}
