using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using AlleTo.model;
namespace AlleTo.dal{
	/// <summary>
	/// Keeps the saved servers, most recent first, as lines "ip, port, user, password" split by tabs in
	/// the value Servers under regPath. A kept password is encrypted for the current user.
	/// </summary>
	public class RDPEncrypt
	{
		const string regPath="SOFTWARE\\AlleTo";
		readonly Com com=new Com();
		internal List<string> ReadServers()
		{
			return new List<string>(com.getRegKey(regPath,"Servers") as string[]??new string[0]);
		}
		/// <summary>
		/// Saves the server under ip, replacing one saved before, with no password when it is not kept.
		/// </summary>
		public void SaveRDPMsg(string ip,RDPClient rdpc,bool dropPass,bool keepPass)
		{
			var servers=ReadServers();
			int idx=servers.FindIndex(s=>s.Split('\t')[0]==ip);
			string pass=dropPass||!keepPass?"":Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(rdpc.pass),null,DataProtectionScope.CurrentUser));
			string line=string.Join("\t",ip,rdpc.port,rdpc.user,pass);
			if(idx<0) servers.Add(line); else servers[idx]=line;
			com.setRegKey(regPath,"Servers",servers.ToArray());
		}
		/// <summary>
		/// Moves the saved server to the front.
		/// </summary>
		public void SaveRecent(RDPClient rdpc)
		{
			var servers=ReadServers();
			int idx=servers.FindIndex(s=>s.Split('\t')[0]==rdpc.ip);
			servers.Insert(0,servers[idx]);
			servers.RemoveAt(idx+1);
			com.setRegKey(regPath,"Servers",servers.ToArray());
		}
	}
}
