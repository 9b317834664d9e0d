/*
 * Drives the login and connection windows against loopback TCP listeners, which give the program a
 * port that accepts connections. Each window test clears the saved servers first and disposes
 * every open form at the end, because forms left open would change the open-form counts that later
 * tests assert.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using AlleTo;
using AlleTo.dal;
using AlleTo.model;
using Xunit;

public class ConnectTests
{
	static TcpListener Server()
	{
		// Port 0 lets the system pick a free port; Start alone is enough for a TCP connect to
		// succeed, with no Accept call.
		var server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		return server;
	}

	static string Address(TcpListener server)
	{
		return "127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port;
	}

	static void CloseAll()
	{
		// Copies OpenForms to an array first, because disposing a form removes it from the
		// collection being walked.
		foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Dispose();
	}

	[Fact]
	public void ConnectSavesTheServerAndShowsTheSession()
	{
		App.ClearServers();
		var server = Server();
		var login = App.Login();
		try {
			// The preselected screen mode, which both the session text and the ConnForm size must
			// match.
			string size = App.Find<ComboBox>(login, "cbb_sen").Text;
			ConnForm conn = App.Connect(login, Address(server), "tester", "secret");
			// The control's text holds server:port, user, WxH and the drive setting on separate
			// lines.
			Assert.Contains("tester\r\n" + size + "\r\ndrives not shared", App.Find<Control>(conn, "rdp").Text);
			Assert.Equal(size, conn.Width + "x" + conn.Height);
			Assert.False(login.Visible);
			Assert.Equal(2, Application.OpenForms.Count);
			RDPClient saved = new GetRDPMsg().ReadRDPMsg().Single();
			// A password read back as secret shows it was kept, encrypted, when the server was
			// saved.
			Assert.Equal(new[] { "127.0.0.1", "tester", "secret" }, new[] { saved.ip, saved.user, saved.pass });
		} finally {
			server.Stop();
			CloseAll();
		}
	}

	[Fact]
	public void NewConnectionReachesTheOpenConnForm()
	{
		App.ClearServers();
		TcpListener first = Server(), second = Server();
		try {
			ConnForm conn = App.Connect(App.Login(), Address(first), "one", "pw1");
			// Calls the private click handler directly, which opens a second LoginForm with isNew
			// set.
			App.Handle(conn, "btn_new_Click");
			var login = Application.OpenForms.OfType<LoginForm>().Single(f => f.isNew);
			Assert.False(App.Find<ComboBox>(login, "cbb_sen").Enabled);
			// Same instance: the new connection replaces the session in the open ConnForm instead
			// of opening another.
			Assert.Same(conn, App.Connect(login, Address(second), "two", "pw2"));
			Assert.Single(Application.OpenForms.OfType<ConnForm>());
			App.Until(() => login.IsDisposed);
			Assert.StartsWith(Address(second) + "\r\ntwo", App.Find<Control>(conn, "rdp").Text);
		} finally {
			first.Stop();
			second.Stop();
			CloseAll();
		}
	}

	[Fact]
	public void TypedAddressIsCompletedFromTheSavedServers()
	{
		App.ClearServers();
		var servers = new RDPEncrypt();
		// Both are saved with their passwords kept and appended in this order, so index 1 below is
		// 192.168.1.2.
		foreach (var rdpc in new[] { new RDPClient { ip = "10.0.0.5", port = 3389, user = "ten", pass = "p10" }, new RDPClient { ip = "192.168.1.2", port = 3390, user = "nine", pass = "p19" } })
			servers.SaveRDPMsg(rdpc.ip, rdpc, false, true);
		var login = App.Login();
		try {
			ComboBox ip = App.Find<ComboBox>(login, "cbb_ip");
			TextBox user = App.Find<TextBox>(login, "txt_user"), pass = App.Find<TextBox>(login, "txt_pass");
			ip.Text = "10.0";
			Assert.Equal(new[] { "10.0.0.5", ".0.5", "ten", "p10" }, new[] { ip.Text, ip.SelectedText, user.Text, pass.Text });
			// 0.0 begins no saved address, so the fields fall back to administrator and an empty
			// password.
			ip.Text = "0.0";
			Assert.Equal(new[] { "administrator", "" }, new[] { user.Text, pass.Text });
			ip.SelectedIndex = 1;
			Assert.Equal(new[] { "nine", "p19" }, new[] { user.Text, pass.Text });
			ip.Text = "";
			Assert.Equal(new[] { "", "administrator", "" }, new[] { ip.Text, user.Text, pass.Text });
		} finally {
			CloseAll();
		}
	}

	[Fact]
	public void LoadingWindowStaysClosedWhenCloseComesFirst()
	{
		// Closing with no window sets closedFirst, so the next show returns at once and clears the
		// flag; the second show then opens a window, which the close after it removes.
		Dialogs.loadingClose();
		Dialogs.loadingShow("正在测试连接...");
		Assert.Empty(Application.OpenForms);
		Dialogs.loadingShow("正在测试连接...");
		Dialogs.loadingClose();
		Assert.Empty(Application.OpenForms);
	}
}
