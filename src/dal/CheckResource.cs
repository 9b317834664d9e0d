using System;
using System.IO;
using System.Reflection;
namespace AlleTo.dal{
	public class CheckResource
	{
		/// <summary>
		/// Writes each assembly that the exe carries beside it, where it is missing.
		/// </summary>
		public void Check()
		{
			Assembly exe=Assembly.GetExecutingAssembly();
			foreach(string name in new[]{"Interop.IWshRuntimeLibrary.dll","AxInterop.MSTSCLib.dll"}){
				string path=Path.Combine(AppDomain.CurrentDomain.BaseDirectory,name);
				if(File.Exists(path)) continue;
				using(Stream res=exe.GetManifestResourceStream(name))
				using(FileStream file=File.Create(path)){
					res.CopyTo(file);
				}
			}
		}
	}
}
