using System.Drawing;
using System.Windows.Forms;
namespace AlleTo{
	/// <summary>
	/// The program's message box and loading window. Both run on the UI thread.
	/// </summary>
	public static class Dialogs
	{
		static Form loading;
		static bool closedFirst;
		/// <summary>
		/// A modal box that returns 1 when its button is pressed and 0 when it is declined.
		/// </summary>
		public static int rdpMessageShow(string text,string title,string buttonText,int type)
		{
			using(Form box=new Form{Text=title,ClientSize=new Size(320,120),FormBorderStyle=FormBorderStyle.FixedDialog,
				StartPosition=FormStartPosition.CenterScreen,MaximizeBox=false,MinimizeBox=false}){
				var ok=new Button{Text=buttonText,DialogResult=DialogResult.OK,Location=new Point(130,85),AutoSize=true};
				var cancel=new Button{Text="取消",DialogResult=DialogResult.Cancel,Location=new Point(235,85)};
				box.Controls.Add(new Label{Text=text,Location=new Point(12,12),Size=new Size(296,60)});
				box.Controls.Add(ok);
				box.Controls.Add(cancel);
				box.AcceptButton=ok;
				box.CancelButton=cancel;
				return box.ShowDialog()==DialogResult.OK?1:0;
			}
		}
		/// <summary>
		/// Shows the text in a small window, unless loadingClose came first.
		/// </summary>
		public static void loadingShow(string text)
		{
			if(closedFirst){
				closedFirst=false;
				return;
			}
			loading=new Form{FormBorderStyle=FormBorderStyle.None,ClientSize=new Size(200,50),StartPosition=FormStartPosition.CenterScreen,ShowInTaskbar=false,TopMost=true};
			loading.Controls.Add(new Label{Text=text,Dock=DockStyle.Fill,TextAlign=ContentAlignment.MiddleCenter});
			loading.Show();
		}
		public static void loadingClose()
		{
			closedFirst=loading==null;
			if(loading!=null){
				loading.Close();
				loading=null;
			}
		}
	}
}
