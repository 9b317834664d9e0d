/*
 * Checks the registry helper, the parsing of an address and screen mode into an RDPClient, and how
 * the saved server list keeps its order and passwords.
 */
using System.Linq;
using AlleTo.dal;
using AlleTo.model;
using Xunit;

public class RuleTests
{
	[Fact]
	public void RegistryValuesAreReadBackAndMissingOnesAreNull()
	{
		var com = new Com();
		com.setRegKey(App.RegPath + "\\Rule", "ScreeModes", "800x600");
		Assert.Equal("800x600", com.getRegKey(App.RegPath + "\\Rule", "ScreeModes"));
		// A missing value and a missing key both give null, through getRegKey's two paths.
		Assert.Null(com.getRegKey(App.RegPath + "\\Rule", "Missing"));
		Assert.Null(com.getRegKey(App.RegPath + "\\MissingKey", "ScreeModes"));
	}

	[Fact]
	public void AddressIsReadAsHostAndPort()
	{
		var set = new SetRDPMsg();
		RDPClient rdpc = set.setRDPClient("srv.example:3390", "u", "p", true, "1280x720", "windows", "");
		Assert.Equal(new object[] { "srv.example", 3390, 1280, 720, true }, new object[] { rdpc.ip, rdpc.port, rdpc.width, rdpc.hight, rdpc.sharDisk });
		// With no port in the address, 3389 is used.
		Assert.Equal(3389, set.setRDPClient("10.0.0.5", "u", "p", false, "800x600", "windows", "").port);
	}

	/// <summary>
	/// 70000 is above 65535, 0 is below 1, rdp is no number, the space makes the host Unknown, and
	/// two colons give three parts.
	/// </summary>
	[Theory]
	[InlineData("127.0.0.1:70000")]
	[InlineData("127.0.0.1:0")]
	[InlineData("127.0.0.1:rdp")]
	[InlineData("bad host:3389")]
	[InlineData("127.0.0.1:3389:1")]
	public void BadAddressGivesNull(string address)
	{
		Assert.Null(new SetRDPMsg().setRDPClient(address, "u", "p", false, "800x600", "windows", ""));
	}

	[Fact]
	public void ServersAreKeptMostRecentFirstWithOrWithoutPassword()
	{
		App.ClearServers();
		var servers = new RDPEncrypt();
		var a = new RDPClient { ip = "10.0.0.1", port = 3389, user = "a", pass = "pa" };
		var b = new RDPClient { ip = "10.0.0.2", port = 3390, user = "b", pass = "pb" };
		servers.SaveRDPMsg(a.ip, a, false, true);
		servers.SaveRecent(a);
		servers.SaveRDPMsg(b.ip, b, false, true);
		servers.SaveRecent(b);
		// a is saved and moved to the front, then b is appended and moved in front of it, so b
		// comes first.
		Assert.Equal(new[] { "b:pb", "a:pa" }, new GetRDPMsg().ReadRDPMsg().Select(s => s.user + ":" + s.pass));
		a.user = "a2";
		// dropPass replaces a's line in place with an empty password; SaveRecent then moves it
		// back to the front.
		servers.SaveRDPMsg(a.ip, a, true, false);
		servers.SaveRecent(a);
		Assert.Equal(new[] { "10.0.0.1:3389〔a2〕:", "10.0.0.2:3390〔b〕:pb" }, new GetRDPMsg().ReadRDPMsg().Select(s => s.displayStr + ":" + s.pass));
		// Index 1 is now b's line, whose password is stored encrypted and base64-encoded, never as
		// plain text after the tab.
		Assert.DoesNotContain("\tpb", ((string[])new Com().getRegKey(App.RegPath, "Servers"))[1]);
	}
}
