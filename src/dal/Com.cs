using Microsoft.Win32;
namespace AlleTo.dal{
	/// <summary>
	/// Values under HKEY_CURRENT_USER.
	/// </summary>
	public class Com
	{
		/// <summary>
		/// The value, or null when the key or the value is missing.
		/// </summary>
		public object getRegKey(string path,string name)
		{
			using(RegistryKey key=Registry.CurrentUser.OpenSubKey(path)){
				return key==null?null:key.GetValue(name);
			}
		}
		public void setRegKey(string path,string name,object value)
		{
			using(RegistryKey key=Registry.CurrentUser.CreateSubKey(path)){
				key.SetValue(name,value);
			}
		}
	}
}
