using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using AlleTo.model;
namespace AlleTo.dal{
	public class GetRDPMsg
	{
		/// <summary>
		/// The saved servers, most recent first, with the kept passwords decrypted.
		/// </summary>
		public List<RDPClient> ReadRDPMsg()
		{
			var list=new List<RDPClient>();
			foreach(string server in new RDPEncrypt().ReadServers()){
				string[] f=server.Split('\t');
				string pass=f[3]==""?"":Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(f[3]),null,DataProtectionScope.CurrentUser));
				list.Add(new RDPClient{ip=f[0],port=int.Parse(f[1]),user=f[2],pass=pass});
			}
			return list;
		}
	}
}
