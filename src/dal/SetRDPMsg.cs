using System;
using AlleTo.model;
namespace AlleTo.dal{
	public class SetRDPMsg
	{
		/// <summary>
		/// Reads host[:port] (3389 when no port is given) and the screen mode WxH. Returns null when the
		/// address is not a valid host with a port from 1 to 65535.
		/// </summary>
		public RDPClient setRDPClient(string address,string user,string pass,bool share,string screenMode,string sysType,string last)
		{
			string[] parts=address.Split(':');
			int port=3389;
			if(parts.Length>2||Uri.CheckHostName(parts[0])==UriHostNameType.Unknown) return null;
			if(parts.Length==2&&(!int.TryParse(parts[1],out port)||port<1||port>65535)) return null;
			string[] size=screenMode.Split('x');
			return new RDPClient{ip=parts[0],port=port,user=user,pass=pass,sharDisk=share,width=int.Parse(size[0]),hight=int.Parse(size[1])};
		}
	}
}
