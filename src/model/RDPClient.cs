namespace AlleTo.model{
	/// <summary>
	/// One remote server. ip is the host without its port.
	/// </summary>
	public class RDPClient
	{
		public string ip;
		public int port;
		public string user;
		public string pass;
		public bool sharDisk;
		public int width;
		public int hight;
		/// <summary>
		/// Shown in the address list. The address comes first, because only the text before '〔' is connected to.
		/// </summary>
		public string displayStr{
			get{ return ip+":"+port+"〔"+user+"〕"; }
		}
	}
}
