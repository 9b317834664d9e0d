using System;
using System.IO;
namespace AlleTo.dal{
	public class ErrorMsg
	{
		/// <summary>
		/// Appends a dated line to error.log beside the exe.
		/// </summary>
		public void RecordError(string msg)
		{
			File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"error.log"),DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ")+msg+Environment.NewLine);
		}
	}
}
