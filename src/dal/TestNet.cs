using System;
using System.Net.Sockets;
namespace AlleTo.dal{
	public class TestNet
	{
		/// <summary>
		/// True when a TCP connection to the server opens within three seconds.
		/// </summary>
		public Boolean TestServer(string ip,int port)
		{
			using(TcpClient client=new TcpClient()){
				try{
					return client.ConnectAsync(ip,port).Wait(3000);
				}catch{
					return false;
				}
			}
		}
	}
}
