using System.Drawing;
using System.Resources;
namespace AlleTo.Properties
{
	/// <summary>
	/// The images of Resources.resx, read from the exe's own resources.
	/// </summary>
	internal class Resources
	{
		static readonly ResourceManager resourceMan = new ResourceManager("AlleTo.Properties.Resources", typeof(Resources).Assembly);
		
		internal static Bitmap mini {
			get { return (Bitmap)resourceMan.GetObject("mini"); }
		}
		
		internal static Bitmap close {
			get { return (Bitmap)resourceMan.GetObject("close"); }
		}
		
		internal static Bitmap mstsc_bg {
			get { return (Bitmap)resourceMan.GetObject("mstsc_bg"); }
		}
	}
}
