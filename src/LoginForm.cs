/*
 * Runs the login window for a remote desktop helper. At startup it reads or fetches a product
 * name, counts the install, and relaunches itself from runPath. It then makes a desktop shortcut
 * and fills the server and screen-mode lists from saved data. On connect, a worker thread builds
 * an RDPClient, tests reachability behind a loading dialog, and saves the entry. It then either
 * passes the client to an open ConnForm (isNew) or hides itself and opens a new one. State shared
 * across handlers lives in rdpcList, ispass, isShare, isNew and the registry helper com under
 * regPath.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlleTo.dal;
using AlleTo.model;
namespace AlleTo{
	public partial class LoginForm : Form
	{
		/// <summary>
		/// Win32 message and hit-test codes used by WndProc to let the borderless window be dragged
		/// from its client area.
		/// </summary>
		private const int WM_NCHITTEST = 0x84;  
		private const int HTCLIENT = 1;
		private const int HTCAPTION = 2;
		private const int WM_NCLBUTTONDBLCLK = 0xA3;
		/// <summary>
		/// Order matters: SetOEMMsg sets auth, which SetSetup sends, and CopySelf sets soft, which
		/// DesktopShortcut needs for the target path.
		/// </summary>
		public LoginForm()
		{
			InitializeComponent();
			SetOEMMsg();
			lb_softName.Text = softName+ "远程桌面助手";
			if(softName!="vellaro") lb_subtitle.Text = softName+ "与宝塔(vendor.example)联合研发";
			SetSetup();
			CopySelf();
			new CheckResource().Check();
			DesktopShortcut();
			ReadMsg();
			GetScree();
			
		}
		
		protected override void WndProc(ref System.Windows.Forms.Message message)
		{
		    switch (message.Msg)
		    {
		        case 20:
		        case 13:
		        case 14:
		        case 78:
		            base.WndProc(ref message);
		            break;
		
		        // Reporting the client area as caption lets the user drag the form, which has no
		        // border or title bar.
		        case WM_NCHITTEST:
		            DefWndProc(ref message);
		            if (message.Result.ToInt32() == HTCLIENT)
		            {
		                message.Result = new IntPtr(HTCAPTION);
		                return;
		            }
		            break;
		
		        // Swallowed so that double-clicking the faked caption does not maximize or restore
		        // the window.
		        case WM_NCLBUTTONDBLCLK:
		            break;
		
		        default:
		            base.WndProc(ref message);
		            break;
		
		    }
		    // Applies the same client-to-caption mapping to any hit-test result still reading
		    // HTCLIENT after the switch.
		    if (message.Msg == WM_NCHITTEST && (int)message.Result == HTCLIENT)
		        message.Result = (IntPtr)HTCAPTION;
		}
		void LoginForm_Paint(object sender, PaintEventArgs e)
		{
			Graphics g= e.Graphics;
			Pen pen=new Pen(Color.FromArgb(69, 74, 77), 1);
			// Draws a 1-pixel frame in place of the missing border; the size is reduced by one
			// because DrawRectangle covers Width+1 pixels.
			g.DrawRectangle(pen,0,0,this.Width-1,this.Height-1);
			pen.Dispose();
		}
		private void btn_conn_Click(object sender, EventArgs e)
		{
			// Checks the raw text, so input made only of spaces passes here and becomes empty
			// after the cleanup below.
			if(cbb_ip.Text==""||txt_user.Text==""||txt_pass.Text==""){
				MessageBox.Show("请填写完整的远程连接信息!","提示:",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			var ipTxt=cbb_ip.Text.Trim().Replace(" ","");
			var userTxt=txt_user.Text.Trim().Replace(" ","");
			var passTxt=txt_pass.Text;
			var senTxt=cbb_sen.Text;
			string sysType="windows";
			// Only the text before the first '〔' is used as the address; without that character
			// the whole string is kept. The work runs off the UI thread so the network test does
			// not freeze the form.
			Thread queryT = new Thread(new ThreadStart(()=>BtnConn(ipTxt.Split('〔')[0],userTxt,passTxt,senTxt,sysType)));
			try
			{
				queryT.Start();
			}
			catch (Exception p)
			{
				errorMsg.RecordError("远程连接启动=>"+p.Message);
				
			}
		}
		
		void btn_mini_Click(object sender, EventArgs e)
		{
			this.WindowState=FormWindowState.Minimized;
		}
		void btn_close_Click(object sender, EventArgs e)
		{
			// When isNew is set only this window closes; otherwise the whole process exits.
			if(isNew){
				this.Close();
			}else{
				Environment.Exit(0);
				this.Close();
			}
		}
		void cbb_ip_SelectedIndexChanged(object sender, EventArgs e)
		{
			int idx=cbb_ip.SelectedIndex;
			if(idx<0) return;
			// SelectedIndex indexes rdpcList directly because that list is the combo's DataSource.
			txt_user.Text=rdpcList[idx].user;
			txt_pass.Text=rdpcList[idx].pass;
		}
		void cb_issave_Click(object sender, EventArgs e)
		{
			// ispass starts true to match the designer's checked state of cb_issave.
			if(ispass){
				ispass=false;
			}else{
				ispass=true;
			}
		}
		void cb_disk_Click(object sender, EventArgs e)
		{
			if(isShare){
				isShare=false;
			}else{
				// Turning sharing on needs a confirmation that returns 1; Checked is set
				// explicitly so the box matches the decision, not the click's toggle.
				int resType =Dialogs.rdpMessageShow("共享本机硬盘会有安全风险,请问您确定要共享硬盘吗?","安全提示:","我已了解",0);
				if(resType==1){
					isShare=true;
					cb_disk.Checked=true;
				}else{
					cb_disk.Checked=false;
				}
			}
		}
		void cbb_ip_Enter(object sender, EventArgs e)
		{
			if(((ComboBox)sender).Text=="127.0.0.1:3388"){
				((ComboBox)sender).Text="";
				((ComboBox)sender).ForeColor=Color.Black;
				txt_pass.Text="";
			}else{
				((ComboBox)sender).ForeColor=Color.Black;
			}
		}
		void cbb_ip_Leave(object sender, EventArgs e)
		{
			if(((ComboBox)sender).Text==""){
				((ComboBox)sender).Text="127.0.0.1:3388";
				((ComboBox)sender).ForeColor=Color.LightGray;
				txt_pass.Text="";
			}
		}
		void ConnNewServer(RDPClient rdpc)
		{
			// Expects a form named "ConnForm" to be open already.
			ConnForm cfm=((ConnForm)Application.OpenForms["ConnForm"]);
			cfm.StartConn(rdpc);
		}
		void ReadMsg()
		{
			cbb_ip.DataSource=rdpcList;
			cbb_ip.DisplayMember="displayStr";
		}
		void GetScree()
		{
			List<string> list=new MyScreeModes().LoadScreenModes();
			cbb_sen.DataSource=list;
			string openTxt=GetScreeModes();
			if(string.IsNullOrEmpty(openTxt)){
				// With no saved mode, the third entry is chosen; otherwise the last entry equal to
				// the saved text is selected.
				cbb_sen.SelectedIndex=2;
			}else{
				for(int i=0;i<list.Count;i++){
					if(openTxt==list[i])
						cbb_sen.SelectedIndex=i;
				}
			}
		}
		void CopySelf()
		{

			string curPath=System.AppDomain.CurrentDomain.BaseDirectory;
			string exePath=Application.ExecutablePath;
			soft=System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath);

			// If the app runs from anywhere but runPath, it copies itself there (copy errors
			// ignored), starts the copy and exits. For example, a launch from a download folder
			// ends as a process running from runPath.
			if(curPath!=runPath){
				if(!System.IO.Directory.Exists(runPath)){
					System.IO.Directory.CreateDirectory(runPath);	
				}
				try{
					System.IO.File.Copy(exePath,runPath+soft+".exe",true);
				}catch{
				}
				System.Diagnostics.Process.Start(runPath+soft+".exe");
				System.Environment.Exit(0);
				this.Close();
			}
		}
		string softName="";
		string soft="";
		string auth="";
		const string regPath="SOFTWARE\\AlleTo";
		/// <summary>
		/// Must end with a backslash, since it is compared to BaseDirectory and joined to file
		/// names by concatenation.
		/// </summary>
		static string runPath=Environment.GetEnvironmentVariable("ALLETO_RUNPATH")??"C:\\Program Files\\GalriNor\\AlleTo\\";
		/// <summary>
		/// Field initializers run before the constructor body, so the saved server list exists
		/// before ReadMsg binds it.
		/// </summary>
		List<RDPClient> rdpcList=new GetRDPMsg().ReadRDPMsg();
		public bool ispass=true;
		public bool isShare=false;
		public bool isNew=false;
		ErrorMsg errorMsg=new ErrorMsg();
		/// <summary>
		/// Runs on the worker thread; every UI call goes through Invoke.
		/// </summary>
		void BtnConn(string ipTxt,string userTxt,string passTxt,string senTxt,string sysType)
		{
			RDPClient rdpc=new SetRDPMsg().setRDPClient(ipTxt,userTxt,passTxt,isShare,senTxt,sysType,"");
			if(rdpc==null){
				MessageBox.Show("请填写正确的服务器IP地址和端口号!","提示:",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			// TestServer blocks this thread while the loading dialog is shown on the UI thread;
			// the dialog is then closed there and the helper thread joined.
			Thread loadingT = new Thread(new ThreadStart(()=>TestNetWin()));
			loadingT.Start();
			Boolean isConn=new TestNet().TestServer(rdpc.ip,rdpc.port);
			Invoke(new Action(()=>Dialogs.loadingClose()));
			loadingT.Join();
			if(!isConn){
				MessageBox.Show("远程服务器连接失败\r\n1)请检查服务器IP是否正确\r\n2)请检查服务器端口是否正确\r\n3)请联系服务器托管方","提示:",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			var sre=new RDPEncrypt();

			// SaveRDPMsg receives the inverse of ispass as its third argument.
			if(!ispass){
				sre.SaveRDPMsg(rdpc.ip,rdpc,true,ispass);
			}else{
				sre.SaveRDPMsg(rdpc.ip,rdpc,false,ispass);
			}
			sre.SaveRecent(rdpc);
			
			if(sysType=="linux"){
				RunCmd(rdpc);
				Invoke(new Action(()=>this.Close()));
				return;
			}
			rdpc.sharDisk=isShare;
			if(isNew){
				Invoke(new Action(()=>{
				       this.Close();
					ConnNewServer(rdpc);
				}));
				return;
			}
			var cf=new ConnForm();
			Invoke(new Action(()=>{
			       this.Hide();
			       cf.Size=new Size(rdpc.width, rdpc.hight);
			       cf.Show();
			       cf.StartConn(rdpc);
			}));
		}
		/// <summary>
		/// Parameterless delegate used for the Invoke calls in this class.
		/// </summary>
		delegate void Action();
		void TestNetWin()
		{
			Invoke(new Action(()=>Dialogs.loadingShow("正在测试连接...")));
		}
		void SetOEMMsg(){
			var com=new Com();
			try{
				// Any failure reading the registry value falls back to asking the server by auth.
				// For example, "abc_AlleTo.exe" gives auth "abc". The reply is cached in the
				// registry, and a "0" reply or any error ends the process.
				softName=com.getRegKey(regPath,"SoftName").ToString();
				auth=Path.GetFileNameWithoutExtension(Application.ExecutablePath).Split('_')[0];
			}catch{
				try{
					auth=Path.GetFileNameWithoutExtension(Application.ExecutablePath).Split('_')[0];
					softName=new WebClient().DownloadString("http://auth.vendor.example/api.php?action=GetInfo&auth="+auth);
					if(softName=="0")
					{
						MessageBox.Show("产品信息获取失败,请检查网络!","错误!",MessageBoxButtons.OK,MessageBoxIcon.Error);
						Environment.Exit(0);
						this.Close();
					}
					com.setRegKey(regPath,"SoftName",softName);
				}catch(Exception ex){
					errorMsg.RecordError("OEM信息=>"+ex.Message);
					Environment.Exit(0);
					this.Close();
				}
			}
		}
		void SetSetup(){
			try{
				// The IsSetup key marks a finished first run; only its absence triggers the
				// one-time install report, whose network errors are just logged.
				com.getRegKey(regPath,"IsSetup").ToString();
			}catch{
				com.setRegKey(regPath,"IsSetup","true");
				try{
					new WebClient().DownloadString("http://www.vendor.example/Api/SetupCount?type=AlleTo&agent="+auth);
				}catch(Exception ex){
					errorMsg.RecordError("安装统计=>"+ex.Message);
				}
			}
		}
		string GetScreeModes()
		{
			try{
				return com.getRegKey(regPath,"ScreeModes").ToString();
			}catch{
				// Null tells GetScree that no mode was saved.
				return null;
			}
			
		}
		void DesktopShortcut(){
			string desktop=Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			// Rewrites the desktop shortcut on each launch so it points at the copy in runPath.
			IWshRuntimeLibrary.WshShell WshShell = new IWshRuntimeLibrary.WshShellClass();
			IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(desktop+"\\"+"远程桌面助手"+".lnk");
			shortcut.TargetPath = runPath+soft+".exe";
			shortcut.Arguments = "";
			shortcut.Description=softName+"远程桌面助手";
			shortcut.WorkingDirectory = runPath;
			shortcut.IconLocation = runPath+soft+".exe";
			shortcut.WindowStyle = 1;
			shortcut.Save();
		}
		void RunCmd(RDPClient rdpc){
			using(Process p= new Process()){
				string args=string.Format("-pw {0} {1}@{2}",QuoteArg(rdpc.pass),QuoteArg(rdpc.user),QuoteArg(rdpc.ip));
				p.StartInfo.FileName=runPath+"putty.exe";
				p.StartInfo.Arguments=args;
				p.StartInfo.UseShellExecute=false;
				p.StartInfo.CreateNoWindow=true;//设为ture则不弹出cmd窗口
				p.Start();
				// Close releases the process handle; it does not end putty.
				p.Close();
			}
		}
		/// <summary>
		/// Quotes for the Windows command-line parser. Backslashes stay literal unless they precede
		/// a quote or the closing quote, where they are doubled; an embedded quote gets one extra
		/// backslash. For example, a\"b becomes "a\\\"b", and c:\d\ becomes "c:\d\\".
		/// </summary>
		static string QuoteArg(string s){
			if(s==null) s="";
			var sb=new StringBuilder("\"");
			int bs=0;
			foreach(char ch in s){
				if(ch=='\\'){bs++;continue;}
				sb.Append('\\',ch=='"'?bs*2+1:bs);
				bs=0;
				sb.Append(ch);
			}
			sb.Append('\\',bs*2);
			sb.Append('"');
			return sb.ToString();
		}
	     readonly Com com=new Com();
        private RDPClient GetServerInfo(string ip)
        {
            foreach (var item in rdpcList)
            {
                // Prefix match in list order; empty text matches nothing.
                if (ip != "" && item.ip.IndexOf(ip) == 0) return item;
            }
            return null;
        }

        private void cbb_ip_TextChanged(object sender, EventArgs e)
        {
            var ip = cbb_ip.Text;
            var svrinfo = GetServerInfo(ip);
            if (svrinfo == null)
            {
                txt_user.Text = "administrator";
                txt_pass.Text = "";
            }
            else
            {
                cbb_ip.Text = svrinfo.ip;
                cbb_ip.SelectionStart = ip.Length;
                cbb_ip.SelectionLength = svrinfo.ip.Length - ip.Length;
                txt_user.Text = svrinfo.user;
                txt_pass.Text = svrinfo.pass;
            }
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            if (isNew ) cbb_sen.Enabled = false;
        }

        private void cbb_sen_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            // Fires only on user choice, not when GetScree sets SelectedIndex, and stores the mode
            // that GetScreeModes reads on the next start.
            com.setRegKey(regPath, "ScreeModes", cbb_sen.Text);
        }
	}
}
