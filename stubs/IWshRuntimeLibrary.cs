// Stand-in for the Windows Script Host COM interop assembly (Interop.IWshRuntimeLibrary), which only
// Windows has. It holds the members that LoginForm.DesktopShortcut uses; Save() writes the shortcut's
// values as text lines into the file named to CreateShortcut.
using System.IO;
namespace IWshRuntimeLibrary
{
	public interface WshShell
	{
		object CreateShortcut(string PathLink);
	}

	public class WshShellClass : WshShell
	{
		public object CreateShortcut(string PathLink)
		{
			return new WshShortcut { FullName = PathLink };
		}
	}

	public interface IWshShortcut
	{
		string TargetPath { get; set; }
		string Arguments { get; set; }
		string Description { get; set; }
		string WorkingDirectory { get; set; }
		string IconLocation { get; set; }
		int WindowStyle { get; set; }
		void Save();
	}

	class WshShortcut : IWshShortcut
	{
		public string FullName;
		public string TargetPath { get; set; }
		public string Arguments { get; set; }
		public string Description { get; set; }
		public string WorkingDirectory { get; set; }
		public string IconLocation { get; set; }
		public int WindowStyle { get; set; }

		public void Save()
		{
			// The caller joins Windows paths with '\'; here they are made this system's.
			string path = FullName.Replace('\\', Path.DirectorySeparatorChar);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllLines(path, new[] { "TargetPath=" + TargetPath, "Arguments=" + Arguments, "Description=" + Description,
				"WorkingDirectory=" + WorkingDirectory, "IconLocation=" + IconLocation, "WindowStyle=" + WindowStyle });
		}
	}
}
