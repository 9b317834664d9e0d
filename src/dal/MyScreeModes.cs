using System.Collections.Generic;
using System.Windows.Forms;
namespace AlleTo.dal{
	public class MyScreeModes
	{
		/// <summary>
		/// The usual desktop sizes, as WxH, that fit this machine's screen, smallest first.
		/// </summary>
		public List<string> LoadScreenModes()
		{
			var screen=Screen.PrimaryScreen.Bounds;
			var list=new List<string>();
			foreach(string mode in new[]{"640x480","800x600","1024x768","1280x720","1280x1024","1366x768","1440x900","1600x900","1920x1080","2560x1440"}){
				string[] size=mode.Split('x');
				if(int.Parse(size[0])<=screen.Width&&int.Parse(size[1])<=screen.Height) list.Add(mode);
			}
			return list;
		}
	}
}
